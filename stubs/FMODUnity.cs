// A plain stand-in for FMOD Studio: it keeps the parameters it is given and plays nothing.
using System.Collections.Generic;
using UnityEngine;

namespace FMODUnity {
	public class StudioEventEmitter : MonoBehaviour {
		public Dictionary<string, float> parameters = [];
		public void SetParameter(string name, float value) => parameters[name] = value;
	}
}
