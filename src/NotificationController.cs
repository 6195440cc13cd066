using engine.unity;

/// <summary>
/// The device's local (system) notifications. There is no notification service headless, so the
/// singleton only exists once the map has started it.
/// </summary>
public class NotificationController : MonoSingleton<NotificationController>
{
}
