/*
 * Describes a station information view-model in which each get-only IDS_ string pairs with a
 * settable text value. These pairs cover the main title, header, type, start and end line names
 * and numbers, and a comment. Track data comes as two observable collections of item view-models,
 * and the view-model also exposes OK and cancel commands.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace BradaTo.Controls
{
    public interface StationInfoIVM
    {
        #region Properties

        string            IDS_Station_MainTitle { get; }
        string            Station_MainTitle { get; set; }


        string            IDS_Station_Header { get; }
        string            Station_HeaderText { get; set; }

        string            IDS_Station_Type { get; }
        string            Station_TypeText { get; set; }

        string            IDS_Station_LineNameStart { get; }
        string            Station_LineNameStart { get; set; }


        string            IDS_Station_NumberStart { get; }
        string            Station_NumberStart { get; set; }


        string            IDS_Station_LineNameEnd { get; }
        string            Station_LineNameEnd { get; set; }

        string            IDS_Station_NumberEnd { get; }
        string            Station_NumberEnd { get; set; }


        string                     IDS_TrackTitle { get; }
        /// <summary>
        /// The collection references are get-only, but their contents can change.
        /// ObservableCollection raises change notifications on add, remove and replace, so lists
        /// bound to it update.
        /// </summary>
        ObservableCollection<ItemIVM> TrackPositions { get; }
        ObservableCollection<ItemIVM> TrackInfos { get; }


        string            IDS_Station_Comment { get; }
        string            Station_CommentText { get; set; }

        ICommand          OkCmd { get; }
        ICommand          CancelCmd { get; }

        #endregion
    }
}
