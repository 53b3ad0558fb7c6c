// Stand-in for the Windows Bluetooth LE API (WinRT Windows.Foundation and the System.Runtime.WindowsRuntime
// await support): IAsyncOperation, TypedEventHandler and GetAwaiter/AsTask, only as far as BleTools uses them.
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);

    public interface IAsyncOperation<TResult>
    {
        Task<TResult> Task { get; }
    }

    internal sealed class AsyncOperation<TResult> : IAsyncOperation<TResult>
    {
        public AsyncOperation(Task<TResult> task) { Task = task; }
        public Task<TResult> Task { get; }
    }
}

namespace System
{
    public static class WindowsRuntimeSystemExtensions
    {
        public static TaskAwaiter<TResult> GetAwaiter<TResult>(this IAsyncOperation<TResult> source)
        {
            return source.Task.GetAwaiter();
        }

        public static Task<TResult> AsTask<TResult>(this IAsyncOperation<TResult> source)
        {
            return source.Task;
        }
    }
}
