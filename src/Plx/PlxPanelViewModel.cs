using System.Collections.Generic;
using System.Linq;
using RalbeRex.Core;

namespace RalbeRex.Plx
{
    /// <summary>
    /// The whole panel of the loaded CAD: its boards, global fiducials and bounds.
    /// </summary>
    public class PlxPanelViewModel
    {
        /// <summary>
        /// Id of the board a loader adds before anything is read.
        /// </summary>
        private const int PLACEHOLDER_BOARD_ID = -2;

        public PlxPanelViewModel()
        {
            Boards = new List<PlxBoardViewModel>();
        }

        public List<PlxBoardViewModel> Boards { get; set; }

        /// <summary>
        /// Null until the first global fiducial is read.
        /// </summary>
        public List<PlxFiducialViewModel> Fiducials { get; set; }

        public bool HasCavityInBoard { get; set; }

        public CartesianRect PanelBound { get; set; }
        public CartesianRect RawPanelBound { get; set; }

        /// <summary>
        /// Finds the board, or creates it: the loaders' placeholder board takes the id first, any
        /// other new board is inserted in board id order. Negative ids are not boards.
        /// </summary>
        public bool GetBoard(int boardId, out PlxBoardViewModel board)
        {
            if (SearchBoardByBoardID(boardId, out board))
            {
                return true;
            }
            if (boardId < 0)
            {
                return false;
            }

            board = Boards.FirstOrDefault(b => b.BoardId == PLACEHOLDER_BOARD_ID);
            if (board != null)
            {
                board.BoardId = boardId;
                return true;
            }

            board = new PlxBoardViewModel { BoardId = boardId };
            int index = Boards.FindIndex(b => b.BoardId > boardId);
            Boards.Insert(index < 0 ? Boards.Count : index, board);
            return true;
        }

        public bool SearchBoardByBoardID(int boardId, out PlxBoardViewModel board)
        {
            board = Boards.FirstOrDefault(b => b.BoardId == boardId);
            return board != null;
        }
    }
}
