// Stand-in for the vsCommonUI progress callback: what a worker thread may call on its progress dialog.
namespace vsCommonUI
{
    public interface IProgressCallback
    {
        void SetText(string text);
        bool IsAborting { get; }
        void End();
    }
}
