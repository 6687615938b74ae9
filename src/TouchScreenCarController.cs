public class TouchScreenCarController : CarController
{
	public bool canDrive = true;
	public float steerTime;
}
