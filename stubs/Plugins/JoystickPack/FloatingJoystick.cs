// Stand-in for the Joystick Pack's floating stick, with the game's own Teest() edit.
public class FloatingJoystick : Joystick
{
    // The game calls this after moving the controls to the other side: the stick is let go, so it
    // rests until the next touch at the new layout.
    public void Teest()
    {
        SetInput(0f, 0f);
    }
}
