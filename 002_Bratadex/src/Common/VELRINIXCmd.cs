/*
 * Runs commands one at a time on a single background thread and reports their outcome to the
 * calling thread. CommandManager is a singleton whose thread drains a blocking queue.
 * SynchronizedExecutor.execute posts a closure that runs the command there and catches its
 * exception. The closure then calls the progress or error callback through the
 * SynchronizationContext captured when execute was called. setup must run before posted work is
 * executed, and tearDown stops new work and waits for the queue to drain.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace VELRINIX
{
    /// <summary>
    /// <para>アプリケーションの制御 (VELRINIXApp)</para>
    /// </summary>
    public interface IAppController { }

    /// <summary>
    /// <para>非同期実行の状態を持つ画面 (VELRINIXFolderListForm)</para>
    /// </summary>
    public interface IAsyncExecState { }

    /// <summary>
    /// <para>コマンドの実行者 (VELRINIXApp)</para>
    /// </summary>
    public interface ICommandExecutor
    {
        void ExecSyncFolderNoticeCmd();
    }
}

namespace VELRINIXCmd
{
    using VELRINIX;

    /// <summary>
    /// <para>コマンド (実行はコマンド実行スレッドで行う)</para>
    /// </summary>
    public interface ICommand
    {
        void execute();
    }

    /// <summary>
    /// <para>コマンド完了 (進捗) の通知</para>
    /// </summary>
    public delegate bool OnAPIProgress(ICommand command, object oUserObj, double perc);

    /// <summary>
    /// <para>コマンドのエラー通知</para>
    /// </summary>
    public delegate bool OnAPIError(ICommand command, object oUserObj, Exception ex);

    /// <summary>
    /// <para>アプリケーション制御と非同期実行状態の設定先</para>
    /// </summary>
    public static class Util
    {
        public static IAppController AppController { get; private set; }
        public static IAsyncExecState AsyncExecState { get; private set; }

        public static void setAppController(IAppController controller) { AppController = controller; }
        public static void setAsyncExecState(IAsyncExecState state) { AsyncExecState = state; }
    }

    /// <summary>
    /// <para>コマンド実行スレッドを管理する (setup で開始、tearDown で終了)</para>
    /// </summary>
    public class CommandManager
    {
        private static readonly CommandManager m_cInst = new CommandManager();
        private BlockingCollection<Action> m_queue = new BlockingCollection<Action>();
        private Thread m_thread;

        public static CommandManager getInst() { return m_cInst; }

        public void setup()
        {
            // A second setup while the thread exists does nothing.
            if (null != m_thread)
            {
                return;
            }
            // After tearDown the old queue refuses new items, so a fresh one is made.
            if (m_queue.IsAddingCompleted)
            {
                m_queue = new BlockingCollection<Action>();
            }
            // The thread keeps its own reference to the queue, so a later replacement of m_queue
            // does not change what a running thread consumes.
            BlockingCollection<Action> queue = m_queue;
            m_thread = new Thread(() => { foreach (Action work in queue.GetConsumingEnumerable()) work(); });
            // A background thread does not keep the process alive when the application exits.
            m_thread.IsBackground = true;
            m_thread.Start();
        }

        public void tearDown()
        {
            // After this, post throws InvalidOperationException until setup makes a new queue.
            m_queue.CompleteAdding();
            if (null != m_thread)
            {
                // Join returns once every item already queued has run and the loop has ended.
                m_thread.Join();
                m_thread = null;
            }
        }

        internal void post(Action work) { m_queue.Add(work); }
    }

    /// <summary>
    /// <para>コマンドをコマンド実行スレッドで実行し、結果を呼び出し元 (UI) スレッドに通知する</para>
    /// </summary>
    public class SynchronizedExecutor
    {
        private readonly ICommand m_cCommand;
        private readonly OnAPIProgress m_onProgress;
        private readonly OnAPIError m_onError;

        public SynchronizedExecutor(ICommand command, OnAPIProgress onProgress, OnAPIError onError)
        {
            m_cCommand = command;
            m_onProgress = onProgress;
            m_onError = onError;
        }

        public void execute()
        {
            // Read on the calling thread: a WinForms UI thread gives its context, and a thread
            // without one gives null.
            SynchronizationContext context = SynchronizationContext.Current;
            CommandManager.getInst().post(() =>
            {
                Exception exError = null;
                // Catching here keeps a failing command from ending the command thread.
                try { m_cCommand.execute(); }
                catch (Exception ex) { exError = ex; }
                SendOrPostCallback report = state =>
                {
                    // Success is reported as 100 percent with a null user object; the callbacks'
                    // return values are not used.
                    if (null == exError) m_onProgress?.Invoke(m_cCommand, null, 100.0);
                    else m_onError?.Invoke(m_cCommand, null, exError);
                };
                // Post runs the report later on the captured context; without a context, the
                // callbacks run on the command thread.
                if (null != context) context.Post(report, null);
                else report(null);
            });
        }
    }
}
