using System;
using System.Threading;
using JetBrains.Annotations;

namespace EasyWeb.Client
{
    /// <summary>
    /// Отложенный вызов делегата в контексте синхронизации, в котором обработчик был создан.
    /// </summary>
    public class DelayedAction : IDisposable
    {
        [NotNull]
        private readonly SynchronizationContext _SyncContext;

        [CanBeNull]
        private Thread _Thread;

        /// <summary>
        /// Настоятельный совет: не создавать - использовать RunAfterDelay.
        /// </summary>
        private DelayedAction([NotNull] Delegate action, int delay, params object[] pars)
        {
            // Captured on the creating thread; if that thread has no context this is null and the
            // worker will fail when it tries to send.
            _SyncContext = SynchronizationContext.Current;
            _Thread      = new Thread(() =>
            {
                Thread.Sleep(delay);
                // Send blocks this worker until the action has run on the captured context;
                // DynamicInvoke matches pars to the delegate's parameters at run time and wraps
                // any exception the action throws.
                _SyncContext.Send(state => action.DynamicInvoke(((object[]) state)), pars);
            });
            // The timer is a dedicated thread that sleeps for delay milliseconds, so each pending
            // action holds one thread.
            _Thread.Start();
        }

        /// <summary>
        /// Запуск отложенного обработчика.
        /// </summary>
        /// <param name="action">Функция, выполняемая после окончания отсчета.</param>
        /// <param name="delay">Продолжительность отсчета.</param>
        /// <param name="pars">Параметры, передаваемые в action.</param>
        [NotNull]
        public static DelayedAction RunAfterDelay([NotNull] Delegate action, int delay, params object[] pars) {
            return new DelayedAction(action, delay, pars); 
        }

        /// <summary>
        /// Отменить создание отложенного обработчика.
        /// </summary>
        public void Cancel()
        {
            var threadOld = _Thread;
            // Aborting a thread that has already finished would be pointless; calling this twice
            // is harmless because the field is cleared.
            if (threadOld != null && threadOld.IsAlive)
                threadOld.Abort();
            _Thread = null;
        }

        public void Dispose() {
            Cancel();
        }
    }
}
