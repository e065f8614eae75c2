/*
 * Holds one undo entry: an ActionID naming the kind of action and an ArrayList of related objects,
 * which starts empty.
 */
using System;
using System.Collections;

namespace ClassList
{
    public class Action
    {
        public Action()
        {
            _actionArrObjectList = new ArrayList();
        }
        ~Action()
        {
            _actionArrObjectList = null;
        }

        /*
         * property which returns undo action ID
        */
        public ActionID UndoActionID
        {
            get { return _actionActionID; }
            set { _actionActionID = value; }
        }

        /*
         * property which returns the action data
        */
        public ArrayList ActionData
        {
            // The setter replaces the list object itself rather than copying its items.
            get { return _actionArrObjectList; }
            set { _actionArrObjectList = value; }
        }

        private ActionID _actionActionID;
        private ArrayList _actionArrObjectList;
    }
}
