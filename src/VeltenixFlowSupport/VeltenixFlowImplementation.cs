/*
 * The abstract game side of VeltenixFlow. The flow calls play, reset, revive and switchSound, and
 * listens to four events. Awake creates those events, so listeners can only be added after it has
 * run.
 */
using UnityEngine;
using UnityEngine.Events;

namespace VeltenixFlowSupport
{
    /// <summary>
    /// The game's side of the flow: VeltenixFlow calls these and listens to the events.
    /// </summary>
    public abstract class VeltenixFlowImplementation : MonoBehaviour
    {
        [HideInInspector]
        public UnityEvent eventResetReady;
        [HideInInspector]
        public UnityEvent eventFinish;
        [HideInInspector]
        public UnityEvent<int> eventAddScore;
        [HideInInspector]
        public UnityEvent<int> eventAddCoins;

        /// <summary>
        /// A subclass that overrides Awake must call this base version. Otherwise the events stay
        /// null, and VeltenixFlow.Start throws when it adds its listeners.
        /// </summary>
        public virtual void Awake()
        {
            eventResetReady = new UnityEvent();
            eventFinish = new UnityEvent();
            eventAddScore = new UnityEvent<int>();
            eventAddCoins = new UnityEvent<int>();
        }

        public abstract void play();

        public abstract void reset(Character character);

        public abstract void revive();

        public abstract void switchSound(bool isOn);
    }
}
