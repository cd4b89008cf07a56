// Plain stand-in for Unity's Input System.
namespace UnityEngine.InputSystem;

public class InputAction
{
    public object control;
    bool enabled;
    public void Enable() => enabled = true;
    public void Disable() => enabled = false;
    public T ReadValue<T>() => enabled && control is T value ? value : default;
}
