namespace MixLogic.Job
{
    /// <summary>Texts of the job screens, translated where they are shown.</summary>
    static class SelectJobWords
    {
        public const string UnexpectedWorkFlowStatus_0 = "Unexpected work flow status {0}";
    }
}
