/// <summary>
/// Nine stages, Stage0 to Stage8, with consecutive values from zero.
/// </summary>
internal enum ConfigStage
{
    Stage0 = 0,
    Stage1 = 1,
    Stage2 = 2,
    Stage3 = 3,
    Stage4 = 4,
    Stage5 = 5,
    Stage6 = 6,
    Stage7 = 7,
    Stage8 = 8
}
