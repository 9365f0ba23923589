// Stand-in for OVRInput, the Oculus controller: a button is down on the frame the host presses it.
using System.Collections.Generic;

public static class OVRInput
{
    public enum Button { PrimaryIndexTrigger, PrimaryTouchpad, Back }

    public enum Controller { Active }

    internal static readonly HashSet<Button> down = new HashSet<Button>();

    public static bool GetDown(Button button, Controller controller = Controller.Active) => down.Contains(button);
}
