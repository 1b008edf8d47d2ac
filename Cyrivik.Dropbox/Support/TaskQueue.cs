/*
 * Tracks one queued operation's progress for display and raises PropertyChanged as its task ID,
 * percentage, text, status and result change. Progress comes from IncrementProcessedItemsCount,
 * which only moves the percentage once TotalItems is set. The ProgressPercentage setter clamps the
 * value and picks a status message, but a non-blank ProgressText replaces that message. Setting
 * ResultBag ends the task: success forces 100%, and failure shows the result's message as the
 * status.
 */
using Cyrivik.APICore.EventArguments;
using Cyrivik.APICore.TypeSafeEnums;
using System;
using System.ComponentModel;

namespace Cyrivik.Dropbox.Support
{
    internal class TaskQueue : INotifyPropertyChanged
    {
        private readonly Guid _OID;
        private int _TaskID;
        private readonly OperationType _TaskType;
        private readonly string _Description;
        private int _ProgressPercentage;
        private string _ProgressText;
        private string _Status;
        private OperationResult _ResultBag;
        private int _ProcessedItems;
        private int _TotalItems;
        private long _TaskProcessedSize;

        public TaskQueue(OperationType ATaskType, string ADescription)
        {
            _OID = Guid.NewGuid();
            _TaskType = ATaskType;
            _Description = ADescription;
        }

        private void UpdateStatus(string StatusMessage)
        {
            // Status is recomputed only here, so changing ProgressText alone leaves Status as it
            // was until the next percentage or result update.
            _Status = (string.IsNullOrWhiteSpace(_ProgressText)) ? StatusMessage : _ProgressText;
            OnPropertyChanged("Status");
        }

        [Browsable(false)]
        public Guid OID { get { return _OID; } }
        [Browsable(false)]
        public int TaskID
        {
            get { return _TaskID; }
            set
            {
                _TaskID = value;
                OnPropertyChanged("TaskID");
            }
        }
        [Browsable(false)]
        public OperationType ActualOperationType { get { return _TaskType; } }
        public string TaskType { get { return _TaskType.ToString(); } }
        public string Description { get { return _Description; } }
        public int ProgressPercentage
        {
            get { return _ProgressPercentage; }
            set
            {
                // Values are clamped into 0–100 and each range gets its own message: 150 stores
                // 100 with "Complete!", -5 stores 0 with "Ready!", and exactly 100 falls to the
                // last branch.
                if (value > 0 && value < 100)
                {
                    _ProgressPercentage = value;
                    UpdateStatus("Working...");
                }
                else if (value <= 0)
                {
                    _ProgressPercentage = 0;
                    UpdateStatus("Ready!");
                }
                else if (value >= 100)
                {
                    _ProgressPercentage = 100;
                    UpdateStatus("Complete!");
                }
                // This is raised on every set, even when the stored value is unchanged.
                OnPropertyChanged("ProgressPercentage");
            }
        }
        public string ProgressText
        {
            get { return _ProgressText; }
            set
            {
                // Notification is skipped when the new text equals the current text, including
                // when both are null.
                if (string.Compare(_ProgressText, value, false) == 0) { return; }
                _ProgressText = value;
                OnPropertyChanged("ProgressText");
            }
        }
        public string Status { get { return _Status; } }

        /// <summary>
        /// The finished operation's result. Success completes the task; a failure shows its
        /// message as the status.
        /// </summary>
        [Browsable(false)]
        public OperationResult ResultBag
        {
            get { return _ResultBag; }
            set
            {
                _ResultBag = value;
                // On success the update goes through ProgressPercentage, so Status becomes
                // "Complete!" unless ProgressText is set.
                if (value.ExecutionSuccess)
                {
                    ProgressPercentage = 100;
                }
                else
                {
                    UpdateStatus(value.LastMessage);
                }
                OnPropertyChanged("ResultBag");
            }
        }

        /// <summary>Gets / Sets how many items the task has in all; 0 while unknown.</summary>
        [Browsable(false)]
        public int TotalItems
        {
            get { return _TotalItems; }
            // Setting the total neither resets the processed count nor raises a notification.
            set { _TotalItems = value; }
        }

        /// <summary>Gets / Sets the kilobytes processed so far.</summary>
        [Browsable(false)]
        public long TaskProcessedSize
        {
            get { return _TaskProcessedSize; }
            set { _TaskProcessedSize = value; }
        }

        /// <summary>Counts one processed item; with a known total the progress follows the count.</summary>
        public void IncrementProcessedItemsCount()
        {
            _ProcessedItems++;
            if (_TotalItems > 0)
            {
                // The 100L multiplication runs in long arithmetic so large counts do not overflow;
                // for example, 3 of 8 items gives 300 / 8 = 37. Counts past the total are clamped
                // to 100 by the setter.
                ProgressPercentage = (int)(_ProcessedItems * 100L / _TotalItems);
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            // The event is raised only when at least one handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, args);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
