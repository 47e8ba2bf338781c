using GarvaFen;

// The frame loop's main object for the tests; the game's WCGMainCameraMono plays this part.
public class TestMainMono : _AALMonoMain
{
    public override void onClientScreenOnSize(int _newWidth, int _newHeight) { }
    protected override void _onStart() { }
    protected override void _onPreGuiUpdate() { }
    protected override void _onUpdate() { }
    protected override void _onALGUICatchMouse() { }
    protected override void _dealMouseActionWhenALGUIDidNotCatchMouse() { }
}
