/*
 * Immutable notification about the item at IndexInList. Each constructor sets Type to match the
 * fields it fills and zeroes the rest.
 */
#pragma warning disable CS0649

using System;

class ProgressStatus
{
            public readonly int Status;
            public readonly int ErrorStatus;

            public readonly int Progress;
            public readonly NotifyType Type;

            public readonly int IndexInList;

            /// <summary>
            /// Progress notifications leave Status and ErrorStatus at 0.
            /// </summary>
            public ProgressStatus(int progress, int lIndexInList)
            {
                this.Type = NotifyType.Progress;
                this.IndexInList = lIndexInList;
                this.Progress = progress;

                this.Status = 0;
                this.ErrorStatus = 0;
            }

            /// <summary>
            /// Status notifications carry both codes and leave Progress at 0.
            /// </summary>
            public ProgressStatus(int status, int errorStatus, int lIndexInList)
            {
                this.Type = NotifyType.Status;
                this.IndexInList = lIndexInList;
                this.Progress = 0;

                this.Status = status;
                this.ErrorStatus = errorStatus;
            }
}
