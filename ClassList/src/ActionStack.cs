using System;
using System.Collections;

namespace ClassList
{
    /// <summary>
    /// Undo stack kept in an ArrayList, with the most recent action at the end.
    /// </summary>
    public class ActionStack
    {
        public ActionStack()
        {
            _actionstackActions = new ArrayList();
        }
        
        ~ActionStack()
        {
            _actionstackActions.Clear();
            _actionstackActions = null;
        }

        /* retrives the last action */
        public Action PopupAction()
        {
            // Returns null when the stack is empty, so callers must check.
            if (_actionstackActions.Count != 0)
            {
                Action action = new Action();
                action = (Action)_actionstackActions[_actionstackActions.Count - 1];
                _actionstackActions.RemoveAt(_actionstackActions.Count - 1);
                return (action);
            }
            return (null);
        }

        /* pushes the current action onto the stack */
        public void PushAction(ActionID pActionID)
        {
            Action action = new Action();
            action.UndoActionID = pActionID;
            /* keep only undo count number of action on the stack */
            if (_actionstackActions.Count == CommonConstants.UndoActionCount)
            {
                _actionstackActions.RemoveAt(0);
            }
            _actionstackActions.Add(action);
        }

        /* pushes the current action onto the stack */
        public void PushAction(ActionID pActionID, ArrayList parrObjectList)
        {
            Action action = new Action();
            // Stores the caller's list itself, so later changes to it show up in the action.
            action.ActionData = parrObjectList;
            action.UndoActionID = pActionID;
            /* keep only undo count number of action on the stack */
            if (_actionstackActions.Count == CommonConstants.UndoActionCount)
            {
                _actionstackActions.RemoveAt(0);
            }
            _actionstackActions.Add(action);
        }

        /* returns the action id of the last action */
        public ActionID GetLastActionID()
        {
            if (_actionstackActions.Count > 0)
                return ((Action)_actionstackActions[_actionstackActions.Count - 1]).UndoActionID;

            // ActionID.None signals an empty stack.
            return (ActionID.None);
        }

        /* removes the last action in the stack */
        public void RemoveLastAction()
        {
            if (_actionstackActions.Count > 0)
                _actionstackActions.RemoveAt(_actionstackActions.Count - 1);
        }

        /* clears the action stack */
        public void Clear()
        {
            _actionstackActions.Clear();
        }

        /* property which returns the no. of undo actions */
        public int UndoActionCount
        {
            get { return (_actionstackActions.Count); }
        }

        /* property which returns the action stack */
        public ArrayList ActionStackActions
        {
            // Returns the live list, so changes made through it affect the stack directly.
            get { return (_actionstackActions); }
        }

        private ArrayList _actionstackActions;

    }
}
