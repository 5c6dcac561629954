/// <summary>
/// The direction of the first touch's swipe in the frame it ended (SwipeManager).
/// </summary>
public enum Swipe { None, Up, Down, Left, Right }
