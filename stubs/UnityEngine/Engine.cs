// Stand-in for the Unity engine, which can't be had here: the frame loop that the host drives,
// coroutines and a plain physics step. Not the engine itself.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// The host builds the scene, calls Start, then drives frames of 1/60 s.
    /// </summary>
    public static class Engine
    {
        class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public int frame;
            public float resumeAt;
        }

        static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        static bool started;
        public static int frameCount { get; private set; }

        /// <summary>
        /// An empty scene at time 0.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            components.Clear();
            destroyQueue.Clear();
            coroutines.Clear();
            contacts.Clear();
            started = false;
            frameCount = 0;
            Application.quitRequested = false;
        }

        /// <summary>
        /// Takes the object and its children out of the scene, as an asset that is only instantiated.
        /// </summary>
        public static GameObject Prefab(GameObject gameObject)
        {
            gameObject.inScene = false;
            foreach (Transform child in gameObject.transform.children)
            {
                Prefab(child.gameObject);
            }
            return gameObject;
        }

        /// <summary>
        /// Awake on every active behaviour, in creation order.
        /// </summary>
        public static void Start()
        {
            started = true;
            foreach (MonoBehaviour behaviour in behaviours(false))
            {
                if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.awoken = true;
                    behaviour.send("Awake");
                }
            }
        }

        internal static void wake()
        {
            if (started)
            {
                Start();
            }
        }

        public static void Tap(float x, float y)
        {
            Input.mouseDown = true;
            Input.mousePosition = new Vector3(x, y, 0);
            Frame();
        }

        public static void Press(KeyCode key)
        {
            Input.keyDown = key;
            Frame();
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < System.Math.Round(seconds / Time.deltaTime); i++)
            {
                Frame();
            }
        }

        public static void Frame()
        {
            runStarts();
            // FixedUpdate runs exactly once per frame here, before physics. Unity runs it on its
            // own fixed timestep, which can be zero or several times in one frame.
            send("FixedUpdate");
            physicsStep();
            runStarts();
            send("Update");
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (coroutine.frame < frameCount && Time.time + 0.0001f >= coroutine.resumeAt)
                {
                    step(coroutine);
                }
            }
            send("OnGUI");
            foreach (GameObject gameObject in destroyQueue.ToList())
            {
                destroy(gameObject);
            }
            destroyQueue.Clear();
            Input.mouseDown = false;
            Input.keyDown = null;
            frameCount++;
        }

        static IEnumerable<MonoBehaviour> behaviours(bool enabledOnly = true)
        {
            return components.OfType<MonoBehaviour>().Where(b => b.gameObject.activeInHierarchy && (b.enabled || !enabledOnly)).ToList();
        }

        static void runStarts()
        {
            foreach (MonoBehaviour behaviour in behaviours())
            {
                if (behaviour.awoken && !behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.send("Start");
                }
            }
        }

        static void send(string message)
        {
            foreach (MonoBehaviour behaviour in behaviours())
            {
                if (behaviour.started && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.send(message);
                }
            }
        }

        static void destroy(GameObject gameObject)
        {
            foreach (Transform child in gameObject.transform.children.ToList())
            {
                destroy(child.gameObject);
            }
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>())
            {
                behaviour.send("OnDestroy");
            }
            gameObject.inScene = false;
            gameObject.transform.parent = null;
            objects.Remove(gameObject);
            components.RemoveAll(c => c.gameObject == gameObject);
        }

        internal static void startCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            step(coroutine);
        }

        /// <summary>
        /// Runs to the next yield: null waits a frame, WaitForSeconds that much game time.
        /// </summary>
        static void step(Coroutine coroutine)
        {
            // Only leaving the scene ends a coroutine here. Deactivating the owner's object does
            // not, whereas Unity stops an object's coroutines when it is deactivated.
            if (!coroutine.owner.gameObject.inScene || !coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            coroutine.frame = frameCount;
            coroutine.resumeAt = coroutine.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
        }

        /// <summary>
        /// Moves bodies, then sends enter and exit messages for overlaps of colliders of two bodies.
        /// </summary>
        static void physicsStep()
        {
            // Bodies only fall under gravity and keep their velocity. Unlike Unity's physics,
            // nothing stops them or pushes them apart when they meet a solid collider.
            foreach (Rigidbody body in components.OfType<Rigidbody>().Where(b => !b.isKinematic && b.gameObject.activeInHierarchy).ToList())
            {
                body.velocity += gravity * Time.deltaTime;
                body.transform.position += body.velocity * Time.deltaTime;
            }

            List<Collider> colliders = components.OfType<Collider>().Where(takesPart).ToList();
            HashSet<(Collider, Collider)> overlaps = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.attachedRigidbody != b.attachedRigidbody && a.bounds.Intersects(b.bounds) && (a.isTrigger || b.isTrigger || moves(a) || moves(b)))
                    {
                        overlaps.Add((a, b));
                    }
                }
            }

            foreach ((Collider a, Collider b) in overlaps.Where(p => !contacts.Contains(p)))
            {
                if (takesPart(a) && takesPart(b))
                {
                    if (a.isTrigger || b.isTrigger)
                    {
                        sendContact(a, b, "OnTriggerEnter", b);
                        sendContact(b, a, "OnTriggerEnter", a);
                    }
                    else
                    {
                        sendContact(a, b, "OnCollisionEnter", new Collision { collider = b });
                        sendContact(b, a, "OnCollisionEnter", new Collision { collider = a });
                    }
                }
            }
            // Exit messages are sent only for pairs that include a trigger. Unity also sends
            // OnCollisionExit when two solid colliders separate.
            foreach ((Collider a, Collider b) in contacts.Where(p => !overlaps.Contains(p)))
            {
                if (takesPart(a) && takesPart(b) && (a.isTrigger || b.isTrigger))
                {
                    sendContact(a, b, "OnTriggerExit", b);
                    sendContact(b, a, "OnTriggerExit", a);
                }
            }
            contacts = overlaps;
        }

        // Two solid colliders meet only where one of them is on a body that physics moves.
        static bool moves(Collider collider)
        {
            return collider.attachedRigidbody != null && !collider.attachedRigidbody.isKinematic;
        }

        static bool takesPart(Collider collider)
        {
            return collider.enabled && collider.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// To the collider's object and, where it is another, to its Rigidbody's object.
        /// </summary>
        static void sendContact(Collider collider, Collider other, string message, object argument)
        {
            List<GameObject> targets = new List<GameObject> { collider.gameObject };
            if (collider.attachedRigidbody != null && collider.attachedRigidbody.gameObject != collider.gameObject)
            {
                targets.Add(collider.attachedRigidbody.gameObject);
            }
            foreach (GameObject target in targets)
            {
                foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToList())
                {
                    if (target.activeInHierarchy)
                    {
                        behaviour.send(message, argument);
                    }
                }
            }
        }
    }
}
