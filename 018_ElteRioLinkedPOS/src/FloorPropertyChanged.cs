/// <summary>
/// Parameterless delegate signature, declared in the global namespace with no arguments.
/// </summary>
public delegate void FloorPropertyChange();
