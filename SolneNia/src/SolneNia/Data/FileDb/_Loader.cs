/*
 * Progress reporting for loading work. ILoader exposes a header, status text, current item and
 * image, and a position out of a total, along with child loaders. _Loader raises PropertyChanged
 * on each set so bound views update. It raises Complete only when SetComplete is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SolneNia.Data.FileDb
{
    public interface ILoader : INotifyPropertyChanged
    {
        string Header { get; }
        string Status { get; }
        string CurrentImage { get; }
        string CurrentItem { get; }
        int CurrentIndex { get; }
        int TotalItems { get; }
        IList<ILoader> SubLoaders { get; }

        event EventHandler Complete;
    }

    public class _Loader : ILoader
    {
        /// <summary>
        /// The list object never changes; children are added through SubLoaders, and adding one
        /// raises no event.
        /// </summary>
        private readonly List<ILoader> mSubLoaders;
        public _Loader()
        {
            this.mSubLoaders = new List<ILoader>();
        }

        public IList<ILoader> SubLoaders
        {
            get { return this.mSubLoaders; }
        }

        private string mCurrentImage;
        private int mCurrentIndex;
        private string mCurrentItem;
        private string mHeader;
        private string mStatus;
        private int mTotalItems;

        public string CurrentItem
        {
            get { return this.mCurrentItem; }
            // Raises PropertyChanged on every set, even when the value is unchanged.
            set { mCurrentItem = value; OnPropertyChanged("CurrentItem"); }
        }

        public int TotalItems
        {
            get { return this.mTotalItems; }
            set { this.mTotalItems = value; OnPropertyChanged("TotalItems"); }
        }

        public int CurrentIndex
        {
            get { return this.mCurrentIndex; }
            // Nothing ties this to TotalItems; callers keep CurrentIndex within range themselves.
            set { this.mCurrentIndex = value; OnPropertyChanged("CurrentIndex"); }
        }

        public string CurrentImage
        {
            get { return this.mCurrentImage; }
            set { this.mCurrentImage = value; OnPropertyChanged("CurrentImage"); }
        }

        public string Status
        {
            get { return this.mStatus; }
            set { this.mStatus = value; OnPropertyChanged("Status"); }
        }

        public string Header
        {
            get { return this.mHeader; }
            set { this.mHeader = value; OnPropertyChanged("Header"); }
        }

        public event EventHandler Complete;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises Complete. None of the setters calls this, so the code running the work must call
        /// it.
        /// </summary>
        public void SetComplete()
        {
            // Copying the handler first means a handler removed on another thread between the null
            // check and the call cannot cause a call on null.
            var handler = this.Complete;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                // The name passed must match the property name exactly for a binding to react.
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Carries the loader that an event refers to; it is set only in the constructor.
    /// </summary>
    public class LoaderEventArgs : EventArgs
    {
        public LoaderEventArgs(ILoader loader)
        {
            this.Loader = loader;
        }

        public ILoader Loader { get; private set; }
    }
}
