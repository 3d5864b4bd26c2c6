// Stand-in for the third-person camera scripts; the stunt script only turns them on and off.
namespace ThirdPersonCamera {

	public class Follow : UnityEngine.MonoBehaviour {}

	public class CameraController : UnityEngine.MonoBehaviour {}
}
