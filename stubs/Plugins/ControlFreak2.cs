// Stand-in for the ControlFreak2 touch input plugin: only the members that src/ calls, handing on
// to the stand-in's Input, which the host sets.
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static bool GetButtonDown(string buttonName) => Input.GetButtonDown(buttonName);
        public static bool GetKey(KeyCode keyCode) => Input.GetKey(keyCode);
    }
}
