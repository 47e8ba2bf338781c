// The start's tables: the first tutorials a new player runs before the main stage.
using Google.FlatBuffers;
using SLGGame.RefData;

public static partial class RefDataFiles
{
    /// <summary>
    /// Tutorial.bytes: the head tutorial (10) in the tutorial stage, then the first tutorial (30), then the forced tutorials'
    /// end (180), which switches to the main stage's city and is done as it does, so that the main window leaves its
    /// tutorial look. Each names its window in the ui_tutorial bundle, whose steps it runs.
    /// </summary>
    static byte[] BuildTutorial()
    {
        var b = new FlatBufferBuilder(256);
        Offset<Tutorial> tutorial(int _id, string _condition, string _endNode, int _endId)
        {
            return Tutorial.CreateTutorial(b, _id, 0, b.CreateString(_condition), b.CreateString("ui/ui_tutorial:Tutorial_" + _id),
                _endNode == null ? default(StringOffset) : b.CreateString(_endNode), _endId);
        }
        const string inTutorialStage = "STAGE_SCENE:TUTORIAL|TUTORIAL|TUTORIAL";
        var rows = new[] { tutorial(10, inTutorialStage, null, 30), tutorial(30, "DONE_TUTORIAL_ID:10;" + inTutorialStage, null, 180),
            tutorial(180, "DONE_TUTORIAL_ID:30;" + inTutorialStage, "180:0", 0) };
        TutorialRefData.FinishTutorialRefDataBuffer(b, TutorialRefData.CreateTutorialRefData(b, TutorialRefData.CreateTutorialsVector(b, rows)));
        return b.SizedByteArray();
    }
}
