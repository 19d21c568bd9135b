/*
 * Contracts for reporting the progress of a long task. IProgressReporter sets status messages and
 * per-phase completion, taking phases from the fixed TaskPhase list, and hands out
 * IProgressInstance objects. An instance names its phases by string id through AddPhase and
 * SetPhase, tracks either a completion value or a step count advanced by NextPhaseStep, and ends
 * with Done.
 */
namespace SolreVex.Data {
    public enum TaskPhase {
        Initializing,
        Server,
        Rules,
        MetaData,
        Preprocess,
        Categories,
        Graph,
        SensePreprocess,
        SenseGraph,
        Merge,
        Content,
        NPrinting,
        ImportLineage,
        Reduce,
        ExportLineage,
        Finalize,
        Done
    }

    public interface IProgressInstance {

        void SetMessage(string msg);

        void AddPhase(string id, string desc);

        void SetPhase(string id);

        void SetPhaseProgress(decimal completion);

        void SetPhaseProgress(decimal completion, string message);

        void SetPhaseStepCount(int total);

        void NextPhaseStep();

        void Done();

    }

    public interface IProgressReporter {

        void UpdateStatusMessage(string msg);

        void UpdateProgress(decimal phaseCompletion, string message);

        void UpdateStatus(TaskPhase phase, decimal phaseCompletion, string message);

        IProgressInstance GetProgressInstance();
    }

}
