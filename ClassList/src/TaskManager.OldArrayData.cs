/*
 * Copies an old-style array description into one of a task's two array index tags, marking that
 * tag as an array with fixed indices. The isBTagPresent flag picks the target: tag B when a B tag
 * is present, otherwise tag A.
 */
using System;
using System.Windows.Forms;


namespace ClassList
{
    public partial class TaskManager
    {
 

   
        private static void SetOldArrayData(Task task, CommonConstants.oldArrayInformation structArrayOld, Boolean isBTagPresent)
        {
            // Only one tag is written per call; the other tag keeps whatever it already held.
            if (!isBTagPresent)
            {
                task.taskArrayIndexTagA.IsTagArray = true;
                task.taskArrayIndexTagA.FixedVariable = true;
                // The setIndex values become the fixed 1D to 3D indices, and the maxIndex values
                // become the dimensions. A value outside the Int16 range makes Convert.ToInt16
                // throw, after IsTagArray and FixedVariable are already set.
                task.taskArrayIndexTagA.Fixed1D = Convert.ToInt16(structArrayOld.setIndex1);
                task.taskArrayIndexTagA.Fixed2D = Convert.ToInt16(structArrayOld.setIndex2);
                task.taskArrayIndexTagA.Fixed3D = Convert.ToInt16(structArrayOld.setIndex3);
                task.taskArrayIndexTagA.ArrayDim1 = Convert.ToInt16(structArrayOld.maxIndex1);
                task.taskArrayIndexTagA.ArrayDim2 = Convert.ToInt16(structArrayOld.maxIndex2);
                task.taskArrayIndexTagA.ArrayDim3 = Convert.ToInt16(structArrayOld.maxIndex3);
            }
            else 
            {
                // Same mapping as for tag A, applied to tag B.
                task.taskArrayIndexTagB.IsTagArray = true;
                task.taskArrayIndexTagB.FixedVariable = true;
                task.taskArrayIndexTagB.Fixed1D = Convert.ToInt16(structArrayOld.setIndex1);
                task.taskArrayIndexTagB.Fixed2D = Convert.ToInt16(structArrayOld.setIndex2);
                task.taskArrayIndexTagB.Fixed3D = Convert.ToInt16(structArrayOld.setIndex3);
                task.taskArrayIndexTagB.ArrayDim1 = Convert.ToInt16(structArrayOld.maxIndex1);
                task.taskArrayIndexTagB.ArrayDim2 = Convert.ToInt16(structArrayOld.maxIndex2);
                task.taskArrayIndexTagB.ArrayDim3 = Convert.ToInt16(structArrayOld.maxIndex3);
            }

        }

     
    }
}
