// Stand-in for the Unity engine: an Animator with no clips. Play and CrossFade set the current
// state; parameters are kept as they are set. Nothing moves by itself.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        readonly string stateName;

        internal AnimatorStateInfo(string stateName) { this.stateName = stateName; }

        public bool IsName(string name) { return stateName == name; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        /// <summary>The state that Play or CrossFade last set, or the level's default state.</summary>
        public string currentState { get; private set; }

        public IEnumerable<KeyValuePair<string, bool>> parameterValues { get { return parameters; } }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(currentState); }

        public void Play(string stateName) { currentState = stateName; }

        public void Play(string stateName, int layer, float normalizedTime) { Play(stateName); }

        public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }

        public void SetBool(string name, bool value) { parameters[name] = value; }

        public bool GetBool(string name)
        {
            bool value;
            return parameters.TryGetValue(name, out value) && value;
        }

        /// <summary>With no transitions to use it up, a trigger stays set.</summary>
        public void SetTrigger(string name) { parameters[name] = true; }
    }
}
