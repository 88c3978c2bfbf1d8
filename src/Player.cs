/*
 * Runs the player character of a tap-to-jump game: a tap on either screen half launches the
 * Rigidbody diagonally that way, and the sprite follows vertical velocity. Rising past a score
 * trigger adds a point and plays a sound; touching a DeathTrigger stops play, shakes the camera
 * and, after a delay, calls GameManager.die. setCharacter must run before play, and reset readies
 * the body between runs or on revive.
 */
using System.Collections;
using UnityEngine;

public class Player : MonoBehaviour {
    public static Player instance;

    public Camera mainCamera;
    public float startPositionOffset = -3;

    public float speed;

    /// <summary>
    /// Rightward jump impulse; Awake mirrors its x into the leftward one, so edits after Awake
    /// reach only right and middle jumps.
    /// </summary>
    public Vector3 forceDirection = new Vector3(0.2f, 1, 0);
    public float forceAmount = 1;

    public float waitForDeathTimer = 1;

    /// <summary>
    /// On revive the player goes this far from the camera's y: a camera at 12 with -3 gives 9.
    /// </summary>
    public float revivePositionOffset = -3;

    [Tooltip("Will offset camera by this value after going through the first obstacle")]
    public float cameraAheadOffset = 1.5f;

    private bool isDead;

    private Rigidbody rb;

    private Vector3 opposingForceDirection;

    /// <summary>
    /// Keep each record-break sound to once per run; only a full reset clears them, and a revive
    /// keeps them.
    /// </summary>
    private bool hasBrokenHighScore, hasBrokenDailyScore = false;
    string highScoreBreakSourceName = "character_break_highscore", newScoreSourceName = "character_score";

    private SpriteRenderer _SR;
    private CameraFollow _CameraFollow;
    private ParticleSystem _ParticleSystem;

    private PlayerStates playerState;
    private Sprite idleSprite, fallSprite, jumpSprite, deadSprite;

    enum JumpDirection { LEFT, RIGHT, MIDDLE };

    enum PlayerStates {
        IDLE, FALL, JUMP, DEAD
    }

    private void Awake ( ) {
        instance = this;
        rb = gameObject.GetComponent<Rigidbody> ();
        opposingForceDirection = new Vector3 ( forceDirection.x * -1, forceDirection.y, forceDirection.z );

        _SR = GetComponent<SpriteRenderer> ();
        _CameraFollow = mainCamera.GetComponent<CameraFollow> ();

        _ParticleSystem = GetComponentInChildren<ParticleSystem> ();
    }

    /// <summary>
    /// Both paths re-enable the collider and make the body kinematic, so it hangs still until the
    /// next Jump; only a full reset also zeroes the camera look-ahead.
    /// </summary>
    public void reset ( bool revive = false ) {
        if ( revive ) {
            transform.position = new Vector3 ( 0, mainCamera.transform.position.y + revivePositionOffset, transform.position.z );
        } else {
            transform.position = new Vector3 ( 0, -0.5f, -1 );
            _CameraFollow.aheadOffset = 0;

            hasBrokenHighScore = false;
            hasBrokenDailyScore = false;
        }

        if ( GetComponentInChildren<Collider> ().gameObject != null ) {
            GetComponentInChildren<Collider> ().enabled = true;
        }

        rb.isKinematic = true;

        isDead = false;

        if ( !revive ) {
            transform.position = new Vector3 ( 0, -0.5f, -1 );
        }
    }

    /// <summary>
    /// The character must be a MonsterCharacter. Old children are replaced by new collider and
    /// particle copies, and the particle reference is updated because the one found in Awake is
    /// destroyed.
    /// </summary>
    public void setCharacter ( Character character ) {
        MonsterCharacter mCharacter = (MonsterCharacter)character;
        idleSprite = mCharacter.idleSprite;
        jumpSprite = mCharacter.jumpSprite;
        fallSprite = mCharacter.fallSprite;
        deadSprite = mCharacter.deadSprite;

        playerState = PlayerStates.IDLE;
        _SR.sprite = idleSprite;

        for ( int i = 0; i < transform.childCount; i++ ) {
            Transform child = transform.GetChild ( i );
            Destroy ( child.gameObject );
        }

        GameObject _CharacterCollider = Instantiate ( mCharacter.collider );
        _CharacterCollider.transform.parent = transform;
        _CharacterCollider.transform.localPosition = Vector3.zero;

        GameObject _Particles = Instantiate ( mCharacter.particleSystem );
        _Particles.transform.parent = transform;
        _Particles.transform.localPosition = mCharacter.particleSystem.transform.localPosition;
        _Particles.transform.localScale = new Vector3 ( 1, 1, 1 );

        _ParticleSystem = _Particles.GetComponent<ParticleSystem> ();
    }

    /// <summary>
    /// A click exactly on the screen's midline jumps neither way.
    /// </summary>
    private void Update ( ) {
        setPlayerState ();

        if ( GameManager.instance.playing && Input.GetMouseButtonDown ( 0 ) ) {
            if ( Input.mousePosition.x < Screen.width/2 ) {
                JumpLeft();
            }
            else if ( Input.mousePosition.x > Screen.width / 2 ) {
                JumpRight ();
            }
        }
    }

    /// <summary>
    /// Clearing playing at once makes only the first hit count, and disabling the collider stops
    /// further hits during the death delay.
    /// </summary>
    private void OnCollisionEnter ( Collision collision ) {
        if ( collision.collider.tag == "DeathTrigger" && GameManager.instance.playing ) {
            GameManager.instance.playing = false;

            Audio.instance.playName ( "character_death" );
            GameManager.instance.gameCamera.GetComponent<Shake> ().StartShake ();

            gameObject.GetComponentInChildren<Collider> ().enabled = false;

            isDead = true;
            StartCoroutine ( Die ( waitForDeathTimer ) );
        }
    }

    /// <summary>
    /// Scores only when leaving above the trigger's top, so dropping back out underneath counts
    /// nothing; the trigger is then deactivated so it cannot score twice.
    /// </summary>
    private void OnTriggerExit ( Collider other ) {
        if ( other.tag == "ScoreTrigger" ) {
            if ( transform.position.y > other.bounds.max.y ) {
                GameManager.instance.eventAddScore.Invoke ( 1 );
                checkScoreBreak ();

                // Look-ahead starts after the first obstacle is cleared and stays until a full
                // reset.
                if ( _CameraFollow.aheadOffset == 0 ) {
                    _CameraFollow.aheadOffset = cameraAheadOffset;
                }

                // Expects the trigger's parent to hold a ScoreBurst whose own parent has a
                // TileChanger supplying the burst colour.
                ScoreBurst parentIndicator = other.gameObject.transform.parent.gameObject.GetComponentInChildren<ScoreBurst> ();
                if ( parentIndicator != null ) {
                    parentIndicator.EmitBurst ( VeltenixFlow.instance.getScore (), parentIndicator.gameObject.transform.parent.gameObject.GetComponent<TileChanger> ().currentColor );
                }

                other.gameObject.SetActive ( false );
            }
        }
    }

    private void OnTriggerEnter ( Collider other ) {
        if ( other.tag == "Coin" ) {
            other.gameObject.GetComponent<CoinDisableSelf> ().coinPickedUp ();
        }
    }

    /// <summary>
    /// Zeroing velocity makes every jump the same impulse whatever the prior motion. MIDDLE keeps
    /// only the vertical part, e.g. (0.2, 1, 0) times 1 becomes (0, 1, 0).
    /// </summary>
    private void Jump ( JumpDirection jumpDirection ) {
        if ( GameManager.instance.playing ) {
            setFalseKinematic ();

            rb.velocity = Vector3.zero;

            if ( jumpDirection == JumpDirection.LEFT ) {
                rb.AddForce ( opposingForceDirection * forceAmount, ForceMode.VelocityChange );
            } else if ( jumpDirection == JumpDirection.RIGHT ) {
                rb.AddForce ( forceDirection * forceAmount, ForceMode.VelocityChange );
            } else if ( jumpDirection == JumpDirection.MIDDLE ) {
                Vector3 forceDirectionClone = forceDirection * forceAmount;
                forceDirectionClone.x = 0f;
                rb.AddForce ( forceDirectionClone, ForceMode.VelocityChange );
            }

            if ( _ParticleSystem.isPlaying ) {
                _ParticleSystem.Stop ();
            }
            _ParticleSystem.Play ();

            Audio.instance.playName ( "character_jump" );
        }
    }

    public void JumpLeft ( ) {

        Jump ( JumpDirection.LEFT );
    }

    public void JumpRight ( ) {
        Jump ( JumpDirection.RIGHT );
    }

    public void JumpMiddle ( ) {
        Jump ( JumpDirection.MIDDLE );
    }

    private void setFalseKinematic ( ) {
        if ( rb.isKinematic ) {
            rb.isKinematic = false;
        }
    }

    IEnumerator Die ( float waitTime ) {
        yield return new WaitForSeconds ( waitTime );

        rb.isKinematic = true;

        GameManager.instance.die ();
    }

    /// <summary>
    /// Vertical speed under 0.1, such as a jump's peak, counts as idle; death overrides all, and
    /// the sprite changes only with the state.
    /// </summary>
    void setPlayerState ( ) {
        if ( isDead ) {
            if ( playerState != PlayerStates.DEAD ) {
                playerState = PlayerStates.DEAD;
                _SR.sprite = deadSprite;
            }
        } else if ( Mathf.Abs ( rb.velocity.y ) < 0.1f ) {
            if ( playerState != PlayerStates.IDLE ) {
                playerState = PlayerStates.IDLE;
                _SR.sprite = idleSprite;
            }
        } else if ( rb.velocity.y < 0 && playerState != PlayerStates.FALL ) {
            playerState = PlayerStates.FALL;
            _SR.sprite = fallSprite;
        } else if ( rb.velocity.y > 0 && playerState != PlayerStates.JUMP ) {
            playerState = PlayerStates.JUMP;
            _SR.sprite = jumpSprite;
        }
    }

    /// <summary>
    /// Runs after the point is added: a score of 11 over a daily best of 10 picks the break clip,
    /// once per run for each record. A best of 0 counts as no record, so a first run never plays
    /// it.
    /// </summary>
    void checkScoreBreak ( ) {
        int currentHighScore = GameManager.instance.currentHighScore;
        int dailyHighScore = GameManager.instance.currentDailyBest;
        string toBeSource = newScoreSourceName;

        if ( dailyHighScore != 0 && !hasBrokenDailyScore ) {
            if ( VeltenixFlow.instance.getScore () > dailyHighScore ) {
                hasBrokenDailyScore = true;
                toBeSource = highScoreBreakSourceName;
            }
        }

        if ( currentHighScore != 0 && !hasBrokenHighScore ) {
            if ( VeltenixFlow.instance.getScore () > currentHighScore ) {
                hasBrokenHighScore = true;
                toBeSource = highScoreBreakSourceName;
            }
        }

        Audio.instance.playName ( toBeSource );
    }
}
