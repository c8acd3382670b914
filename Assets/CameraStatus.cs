using UnityEngine;

/// <summary>
/// The health lock: while isHealthStop is set, the marines' shots do not hurt the player. It is off
/// unless set.
/// </summary>
public class CameraStatus : MonoBehaviour {
	public static bool isHealthStop;
}
