/// <summary>
/// Which wheels JCar drives: the steering ones, the others, or all of them.
/// </summary>
public enum JWheelType {
	Front,
	Back,
	All
}
