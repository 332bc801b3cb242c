using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Rendario.Common.gen.Metadata;
using Rendario.Imaging.Common;
using Rendario.Imaging.gen.Pipeline;

namespace Rendario.Imaging.Pipeline
{
    /// <summary>
    /// A pipeline source that pushes each image it produces, with its metadata, to its listeners.
    /// </summary>
    public interface IFrameProducer
    {
        event Action<RawImage, IMetadata> FrameProduced;
    }

    /// <summary>
    /// The managed side of a pipeline source that an acquisition server hands out.
    /// </summary>
    public sealed class PipelineSource
    {
        private PipelineSource(IPipelineSource source)
        {
            Source = source;
        }

        public IPipelineSource Source { get; }

        public static PipelineSource FromIPipelineSource(IPipelineSource source) => new PipelineSource(source);
    }

    /// <summary>
    /// The input of a filter: connects it to one pipeline source at a time.
    /// </summary>
    public sealed class FilterInput
    {
        private readonly Action<RawImage, IMetadata> _onFrame;
        private IFrameProducer _producer;

        internal FilterInput(Action<RawImage, IMetadata> onFrame)
        {
            _onFrame = onFrame;
        }

        public bool IsConnected => _producer != null;

        public void Connect(PipelineSource source) => Connect(source.Source);

        public void Connect(IPipelineSource source)
        {
            Disconnect();
            _producer = source as IFrameProducer ?? throw new ArgumentException("The source does not produce images.", nameof(source));
            _producer.FrameProduced += _onFrame;
        }

        public void Disconnect()
        {
            if (_producer != null) _producer.FrameProduced -= _onFrame;
            _producer = null;
        }
    }

    /// <summary>
    /// Keeps the last image that passed, with its metadata, and hands out futures for images to come.
    /// </summary>
    public sealed class SnapshotFilter : IDisposable
    {
        private readonly object _lock = new object();
        private readonly List<(int Remaining, TaskCompletionSource<RawImage> Completion)> _waiting = new List<(int, TaskCompletionSource<RawImage>)>();
        private RawImage _image;
        private IMetadata _metadata;

        public SnapshotFilter()
        {
            Input = new FilterInput(OnFrame);
        }

        public FilterInput Input { get; }

        public bool Enabled { get; set; } = true;

        private void OnFrame(RawImage image, IMetadata metadata)
        {
            if (!Enabled) return;
            var done = new List<TaskCompletionSource<RawImage>>();
            lock (_lock)
            {
                _image = image;
                _metadata = metadata;
                for (int i = _waiting.Count - 1; i >= 0; i--)
                {
                    var (remaining, completion) = _waiting[i];
                    if (remaining <= 1)
                    {
                        done.Add(completion);
                        _waiting.RemoveAt(i);
                    }
                    else
                    {
                        _waiting[i] = (remaining - 1, completion);
                    }
                }
                Monitor.PulseAll(_lock);
            }
            foreach (var completion in done) completion.TrySetResult(image);
        }

        /// <summary>
        /// The image that arrives as the count-th one from now.
        /// </summary>
        public FutureResult GetFutureImage(int count)
        {
            var completion = new TaskCompletionSource<RawImage>(TaskCreationOptions.RunContinuationsAsynchronously);
            lock (_lock) _waiting.Add((count, completion));
            return new FutureResult(completion.Task);
        }

        /// <summary>
        /// The last image; waits for the first one when none has passed yet.
        /// </summary>
        public RawImage GetImage()
        {
            lock (_lock)
            {
                while (_image == null) Monitor.Wait(_lock);
                return _image;
            }
        }

        public IMetadata GetImageMetadata()
        {
            lock (_lock) return _metadata;
        }

        public void Dispose()
        {
            Input.Disconnect();
            lock (_lock)
            {
                foreach (var (_, completion) in _waiting) completion.TrySetCanceled();
                _waiting.Clear();
            }
        }
    }
}

namespace Rendario.Imaging.Common
{
    /// <summary>
    /// A result that becomes available later.
    /// </summary>
    public sealed class FutureResult : IDisposable
    {
        private readonly Task _task;

        public FutureResult(Task task)
        {
            _task = task;
        }

        public T Wait<T>()
        {
            return ((Task<T>)_task).GetAwaiter().GetResult();
        }

        public void Dispose()
        {
        }
    }
}
