// Stand-in for Unity's KeyCode.
namespace UnityEngine;

public enum KeyCode { LeftArrow, RightArrow, Space, P, Joystick1Button0, Joystick1Button7 }
