/*
 * Manages per-shape animation tag data on a screen: tag IDs for show/hide, flash, line and fill
 * colour, and touch actions, plus the byte arrays resolved for them. Shapes live in _screenShapes.
 * An entry whose _shapeID equals DrawingObjects.GROUP is a Group, and its ShapesInGroup members
 * are searched one level deep. Setters store a tag ID on the shape with a given ObjectID.
 * AssignAnimationTagBytes then hands a byte array to every shape whose stored tag ID matches, and
 * the getters read those bytes back by shape ID. Tag IDs must therefore be set before
 * AssignAnimationTagBytes runs, or no shape matches.
 */
using System;
using System.Collections;
namespace ClassList
{
	// Screen is nothing but collection of shapes with which one screen will be created
	public partial class Screen
	{
        /// <summary>
        /// Pushes one tag's byte array to every shape whose matching animation is enabled and whose
        /// stored tag ID equals piTagID; it does not stop at the first hit. The same array instance
        /// is stored on each matched shape, so later changes to pbtTagBytes show through all of
        /// them. Example: two shapes with FlashAnimation set and FlashAnimationTagID 7 both receive
        /// the bytes when piTagID is 7.
        /// </summary>
        public void AssignAnimationTagBytes(int piTagID, byte[] pbtTagBytes)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // For a group only its members are examined; the group's own animation flags and
                // tag IDs are not checked here, and members of groups nested inside a member are
                // not reached.
                if ((((Shape)_screenShapes[i])._shapeID) == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        // The three checks are independent, so a member whose show/hide, flash and
                        // touch tag IDs all equal piTagID receives the same array in all three
                        // properties.
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ShowHideAnimation)
                        {
                            if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ShowHideAnimationTagID == piTagID)
                            {
                                ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ShowHideAnimationTagBytes = pbtTagBytes;
                            }
                        }
                        // Flash bytes follow the same rule, gated by FlashAnimation and matched on
                        // FlashAnimationTagID.
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).FlashAnimation)
                        {
                            if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).FlashAnimationTagID == piTagID)
                            {
                                ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).FlashAnimationTagBytes = pbtTagBytes;
                            }
                        }
                        // Touch-action bytes are gated by ShowHideEnableTaskBit and matched
                        // against ShapeTouchActionTagID, not by a separate touch flag.
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ShowHideEnableTaskBit)
                        {
                            if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ShapeTouchActionTagID == piTagID)
                            {
                                ((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).TouchActionTagBytes = pbtTagBytes;
                            }
                        }
                    }
                }
                else
                {
                    // Ungrouped shapes go through the same three flag-and-ID checks as group
                    // members.
                    if (((Shape)_screenShapes[i]).ShowHideAnimation)
                    {
                        if (((Shape)_screenShapes[i]).ShowHideAnimationTagID == piTagID)
                            ((Shape)_screenShapes[i]).ShowHideAnimationTagBytes = pbtTagBytes;
                    }
                    if (((Shape)_screenShapes[i]).FlashAnimation)
                    {
                        if (((Shape)_screenShapes[i]).FlashAnimationTagID == piTagID)
                            ((Shape)_screenShapes[i]).FlashAnimationTagBytes = pbtTagBytes;
                    }
                    if (((Shape)_screenShapes[i]).ShowHideEnableTaskBit)
                    {
                        if (((Shape)_screenShapes[i]).ShapeTouchActionTagID == piTagID)
                            ((Shape)_screenShapes[i]).TouchActionTagBytes = pbtTagBytes;
                    }
                }
            }
        }


        /// <summary>
        /// Appends the ObjectID of each shape with ShowHideAnimation set to the caller's list and
        /// returns that same list, so results accumulate across calls. Nothing is removed or
        /// de-duplicated.
        /// </summary>
        public ArrayList GetShowHideAnimationShapeID(ArrayList parrShapeIDList)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i]).ShowHideAnimation)
                    parrShapeIDList.Add(((Shape)_screenShapes[i]).ObjectID);
                // A group whose own flag is set is listed before its members, and flagged members
                // follow it, so both a group ID and its member IDs can appear.
                if ((((Shape)_screenShapes[i])._shapeID) == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ShowHideAnimation)
                            parrShapeIDList.Add(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID);
                    }
                }
            }
            return parrShapeIDList;
        }
        /// <summary>
        /// Collects colour-animated shape IDs into the caller's list and returns that list.
        /// </summary>
        public ArrayList GetColorAnimationShapeIDList(ArrayList parrShapeIDList)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // Top-level shapes, groups included, are listed only when IEC ladder support is
                // on.
                if (CommonConstants.g_Support_IEC_Ladder)
                {
                    if (((Shape)_screenShapes[i]).ColorAnimation)
                        parrShapeIDList.Add(((Shape)_screenShapes[i]).ObjectID);
                }
                // Group members are listed whether or not IEC ladder support is on, so with it off
                // only IDs from inside groups are returned.
                if ((((Shape)_screenShapes[i])._shapeID) == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ColorAnimation)
                            parrShapeIDList.Add(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID);
                    }
                }
            }
            return parrShapeIDList;
        }

        /// <summary>
        /// Collects IDs of shapes with FlashAnimation set into the caller's list, each top-level
        /// entry before its group's members.
        /// </summary>
        public ArrayList GetFlashAnimationShapeID(ArrayList parrShapeIDList)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i]).FlashAnimation)
                    parrShapeIDList.Add(((Shape)_screenShapes[i]).ObjectID);
                if ((((Shape)_screenShapes[i])._shapeID) == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).FlashAnimation)
                            parrShapeIDList.Add(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID);
                    }
                }
            }
            return parrShapeIDList;
        }
        
        /// <summary>
        /// Collects IDs of shapes whose ShowHideEnableTaskBit is set; the same flag gates
        /// touch-action bytes in AssignAnimationTagBytes.
        /// </summary>
        public ArrayList GetShowHideTouchKeyShapeIDList(ArrayList parrShapeIDList)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i]).ShowHideEnableTaskBit)
                    parrShapeIDList.Add(((Shape)_screenShapes[i]).ObjectID);
                if ((((Shape)_screenShapes[i])._shapeID) == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[i]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ShowHideEnableTaskBit)
                            parrShapeIDList.Add(((Shape)((Group)_screenShapes[i]).ShapesInGroup[j]).ObjectID);
                    }
                }
            }
            return parrShapeIDList;
        }

        /// <summary>
        /// Returns true as soon as piShapeID matches a top-level ObjectID or
        /// IsGroupShapeContainsObject reports it for the entry at index i. Returns false for an
        /// empty screen or when nothing matches.
        /// </summary>
        public bool IsScreenContainsShape(int piShapeID)
        {
            bool certaindata = false;

            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                {
                    certaindata = true;
                    break;
                }
                else if (IsGroupShapeContainsObject(piShapeID, i))
                {
                    certaindata = true;
                    break;
                }
            }

            return certaindata;
        }

        /// <summary>
        /// Get the In-Direct address of the corresponding show hide shape tag.
        /// </summary>
        public byte[] GetShowHideAnimationTagBytes(int piShapeID)
        {
            // Fallback result: a fresh six-byte array is returned when no shape matches the ID.
            byte[] btaTagBytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // The group test comes first, so for entry i the group lookup is tried before the
                // entry's own ObjectID; the helper then rescans every group itself.
                if (IsGroupShapeContainsObject(piShapeID, i))
                {
                    btaTagBytes = GetShowHideAnimationTagBytesGroupObject(piShapeID, i);
                    break;
                }
                else if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                {
                    // Returns the shape's stored array reference, not a copy, so a caller writing
                    // into it changes the shape's data.
                    btaTagBytes = ((Shape)_screenShapes[i]).ShowHideAnimationTagBytes;
                    break;
                }
            }
            return btaTagBytes;
        }

        /// <summary>
        /// Get the In-Direct address of the corresponding color animation shape tag.
        /// </summary>
        public byte[] GetColorAnimationLineTagBytes(int piShapeID)
        {
            // Same lookup order as GetShowHideAnimationTagBytes, but for the line-colour address.
            byte[] btaTagBytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (IsGroupShapeContainsObject(piShapeID, i))
                {
                    btaTagBytes = GetColorAnimationLineTagBytesGroupObject(piShapeID, i);
                    break;
                }
                else if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                {
                    // A top-level shape yields ShapeInDirectAddressOfIECLineColorAnimationTag; its
                    // ColorAnimation flag is not consulted here.
                    btaTagBytes =((Shape)_screenShapes[i]).ShapeInDirectAddressOfIECLineColorAnimationTag;
                    break;
                }
            }
            return btaTagBytes;
        }
        /// <summary>
        /// Fill-colour lookup: top-level shapes yield
        /// ShapeInDirectAddressOfIECFillColorAnimationTag, and group members go through
        /// GetColorAnimationFillTagBytesGroupObject.
        /// </summary>
        public byte[] GetColorAnimationFillTagBytes(int piShapeID)
        {
            byte[] btaTagBytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (IsGroupShapeContainsObject(piShapeID, i))
                {
                    btaTagBytes = GetColorAnimationFillTagBytesGroupObject(piShapeID, i);
                    break;
                }
                else if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                {
                    btaTagBytes =((Shape)_screenShapes[i]).ShapeInDirectAddressOfIECFillColorAnimationTag;
                    break;
                }
            }
            return btaTagBytes;
        }

        /// <summary>
        /// Get the In-Direct address of the corresponding show hide shape tag.
        /// </summary>
        private byte[] GetShowHideAnimationTagBytesGroupObject(int piShapeId, int iIndex)
        {
            byte[] btaTagBytes = new byte[6];
            // The loop reassigns iIndex from zero, so the value passed by the caller is ignored
            // and every top-level group is scanned.
            for (iIndex = 0; iIndex < _screenShapes.Count; iIndex++)
            {
                if ((((Shape)_screenShapes[iIndex])._shapeID) == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[iIndex]).ShapesInGroup.Count; j++)
                    {
                        // Only members with ShowHideAnimation set can match; a matching member
                        // without it leaves the six-byte default in place.
                        if (((Shape)((Group)_screenShapes[iIndex]).ShapesInGroup[j]).ShowHideAnimation)
                        {
                            if (((Shape)((Group)_screenShapes[iIndex]).ShapesInGroup[j]).ObjectID == piShapeId)
                            {
                                btaTagBytes = ((Shape)((Group)_screenShapes[iIndex]).ShapesInGroup[j]).ShowHideAnimationTagBytes;
                                // This break leaves only the inner loop, so the outer scan goes
                                // on. If the same ObjectID occurs in a later group, that later
                                // member's bytes are returned.
                                break;
                            }
                        }
                    }
                }
            }
            return btaTagBytes;
        }

        /// <summary>
        /// Get the address of the corresponding color animation shape tag.
        /// </summary>
        private byte[] GetColorAnimationLineTagBytesGroupObject(int piShapeId, int iIndex)
        {
            // Scans all groups for a member with ColorAnimation set and ObjectID piShapeId and
            // returns its ShapeDirectAddressOfIECLineColorAnimationTag; the iIndex argument is
            // overwritten by the loop.
            byte[] btaTagBytes = new byte[6];
            for (iIndex = 0; iIndex < _screenShapes.Count; iIndex++)
            {
                if ((((Shape)_screenShapes[iIndex])._shapeID) == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[iIndex]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[iIndex]).ShapesInGroup[j]).ColorAnimation)
                        {
                            if (((Shape)((Group)_screenShapes[iIndex]).ShapesInGroup[j]).ObjectID == piShapeId)
                            {
                                btaTagBytes = ((Shape)((Group)_screenShapes[iIndex]).ShapesInGroup[j]).ShapeDirectAddressOfIECLineColorAnimationTag;
                                break;
                            }
                        }
                    }
                }
            }
            return btaTagBytes;
        }
        /// <summary>
        /// Fill-colour counterpart of the line helper above. It returns
        /// ShapeDirectAddressOfIECFillColorAnimationTag of the last flagged matching member, or a
        /// new six-byte array.
        /// </summary>
        private byte[] GetColorAnimationFillTagBytesGroupObject(int piShapeId, int iIndex)
        {
            byte[] btaTagBytes = new byte[6];
            for (iIndex = 0; iIndex < _screenShapes.Count; iIndex++)
            {
                if ((((Shape)_screenShapes[iIndex])._shapeID) == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[iIndex]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[iIndex]).ShapesInGroup[j]).ColorAnimation)
                        {
                            if (((Shape)((Group)_screenShapes[iIndex]).ShapesInGroup[j]).ObjectID == piShapeId)
                            {
                                btaTagBytes = ((Shape)((Group)_screenShapes[iIndex]).ShapesInGroup[j]).ShapeDirectAddressOfIECFillColorAnimationTag;
                                break;
                            }
                        }
                    }
                }
            }
            return btaTagBytes;
        }

        /// <summary>
        /// Set the show hide Animation tag id for the corresponding shape.
        /// </summary>
        public void SetShowHideAnimationTagID(int piTagID, int piShapeID)
        {
            // Only the first top-level match is updated because of the break, and a top-level
            // shape is updated even if its ShowHideAnimation flag is off.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                {
                    ((Shape)_screenShapes[i]).ShowHideAnimationTagID = piTagID;
                    // A tag ID found in CommonConstants._intOldArrayTagID is replaced by
                    // CommonConstants.DefaultRegTagId right after being stored, so the shape keeps
                    // the default ID instead.
                    if (CommonConstants._intOldArrayTagID.Contains(piTagID))
                        ((Shape)_screenShapes[i]).ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
                    break;
                }
                else if (IsGroupShapeContainsObject(piShapeID, i))
                {
                    // The group helper ignores index i and rescans all groups for the member.
                    SetShowHideAnimationTagIDForGroup(piTagID, piShapeID);
                    break;
                }

            }
        }
        /// <summary>
        /// Call this function to set shape color animation tag id.
        /// </summary>
        public void SetColorAnimationLineTagID(int piTagID, int piShapeID)
        {
            // Stores the line-colour tag ID as given; unlike the show/hide and flash setters, IDs
            // from _intOldArrayTagID are not substituted.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                {
                    ((Shape)_screenShapes[i]).TagIdLineColorTag = piTagID;
                    break;
                }
                else if (IsGroupShapeContainsObject(piShapeID, i))
                {
                    SetColorAnimationLineTagIDForGroup(piTagID, piShapeID);
                    break;
                }

            }
        }
        /// <summary>
        /// Fill-colour setter: same search order as SetColorAnimationLineTagID, and it writes
        /// TagIdFillColorTag without ID substitution.
        /// </summary>
        public void SetColorAnimationFillTagID(int piTagID, int piShapeID)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                {
                    ((Shape)_screenShapes[i]).TagIdFillColorTag = piTagID;
                    break;
                }
                else if (IsGroupShapeContainsObject(piShapeID, i))
                {
                    SetColorAnimationFillTagIDForGroup(piTagID, piShapeID);
                    break;
                }

            }
        }
        /// <summary>
        /// Set the show hide Animation tag id for the corresponding shape.
        /// </summary>
        private void SetShowHideAnimationTagIDForGroup(int piTagID, int piShapeID)
        {
            int iindex = 0;
            // Every group is scanned. The break below only ends the member loop of the current
            // group, so a matching member in each group gets the tag ID.
            for (iindex = 0; iindex < _screenShapes.Count; iindex++)
            {
                if ((((Shape)_screenShapes[iindex])._shapeID) == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[iindex]).ShapesInGroup.Count; j++)
                    {
                        // Members without ShowHideAnimation are skipped even when their ObjectID
                        // matches, in which case nothing is written.
                        if (((Shape)((Group)_screenShapes[iindex]).ShapesInGroup[j]).ShowHideAnimation)
                        {
                            if (((Shape)((Group)_screenShapes[iindex]).ShapesInGroup[j]).ObjectID == piShapeID)
                            {
                                ((Shape)((Group)_screenShapes[iindex]).ShapesInGroup[j]).ShowHideAnimationTagID = piTagID;
                                 // Same old-array substitution as the top-level path in
                                 // SetShowHideAnimationTagID.
                                 if (CommonConstants._intOldArrayTagID.Contains(piTagID))
                                    ((Shape)((Group)_screenShapes[iindex]).ShapesInGroup[j]).ShowHideAnimationTagID = CommonConstants.DefaultRegTagId;
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes TagIdLineColorTag on group members with ColorAnimation set and the given
        /// ObjectID, at most one per group.
        /// </summary>
        private void SetColorAnimationLineTagIDForGroup(int piTagID, int piShapeID)
        {
            int iindex = 0;
            for (iindex = 0; iindex < _screenShapes.Count; iindex++)
            {
                if ((((Shape)_screenShapes[iindex])._shapeID) == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[iindex]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[iindex]).ShapesInGroup[j]).ColorAnimation)
                        {
                            if (((Shape)((Group)_screenShapes[iindex]).ShapesInGroup[j]).ObjectID == piShapeID)
                            {
                                ((Shape)((Group)_screenShapes[iindex]).ShapesInGroup[j]).TagIdLineColorTag = piTagID;
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fill counterpart: writes TagIdFillColorTag on flagged matching members, at most one per
        /// group.
        /// </summary>
        private void SetColorAnimationFillTagIDForGroup(int piTagID, int piShapeID)
        {
            int iindex = 0;
            for (iindex = 0; iindex < _screenShapes.Count; iindex++)
            {
                if ((((Shape)_screenShapes[iindex])._shapeID) == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[iindex]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[iindex]).ShapesInGroup[j]).ColorAnimation)
                        {
                            if (((Shape)((Group)_screenShapes[iindex]).ShapesInGroup[j]).ObjectID == piShapeID)
                            {
                                ((Shape)((Group)_screenShapes[iindex]).ShapesInGroup[j]).TagIdFillColorTag = piTagID;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get the In-Direct address of the corresponding flash shape tag.
        /// </summary>
        public byte[] GetFlashAnimationTagBytes(int piShapeID)
        {
            // Flash-bytes lookup with the same order as the other getters. It returns the shape's
            // FlashAnimationTagBytes reference, or a new six-byte array when nothing matches.
            byte[] btaTagBytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (IsGroupShapeContainsObject(piShapeID, i))
                {
                    btaTagBytes = GetFlashAnimationTagBytesGroupObject(piShapeID, i);
                    break;
                }
                else if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                {
                    btaTagBytes = ((Shape)_screenShapes[i]).FlashAnimationTagBytes;
                    break;
                }
            }
            return btaTagBytes;
        }

        /// <summary>
        /// Unlike the other group lookups, this one takes no index and requires no animation flag.
        /// Any member with the ObjectID matches, and a later group's match overwrites an earlier
        /// one.
        /// </summary>
        private byte[] GetTouchActionTagBytesGroupObject(int piShapeId)
        {
            byte[] btaTagBytes = new byte[6];
            for (int iIndex = 0; iIndex < _screenShapes.Count; iIndex++)
            {
                if ((((Shape)_screenShapes[iIndex])._shapeID) == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[iIndex]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[iIndex]).ShapesInGroup[j]).ObjectID == piShapeId)
                        {
                            btaTagBytes = ((Shape)((Group)_screenShapes[iIndex]).ShapesInGroup[j]).TouchActionTagBytes;
                            // Ends only this group's member scan; remaining groups are still
                            // visited.
                            break;
                        }
                    }
                }
            }
            return btaTagBytes;
        }

        /// <summary>
        /// Reads touch-action bytes for piShapeID, trying the group lookup first for each entry and
        /// then the entry's own ObjectID.
        /// </summary>
        public byte[] GetShowHideTouchActionTagBytes(int piShapeID)
        {
            byte[] btaTagBytes = new byte[6];
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (IsGroupShapeContainsObject(piShapeID, i))
                {
                    // For a shape inside a group this reads TouchActionTagBytes of that member.
                    btaTagBytes = GetTouchActionTagBytesGroupObject(piShapeID);
                    break;
                }
                else if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                {
                    // An ungrouped shape's TouchActionTagBytes are returned whatever its
                    // ShowHideEnableTaskBit.
                    btaTagBytes = ((Shape)_screenShapes[i]).TouchActionTagBytes;
                    break;
                }
            }
            return btaTagBytes;
        }

        /// <summary>
        /// Get the In-Direct address of the corresponding flash shape tag.
        /// </summary>
        private byte[] GetFlashAnimationTagBytesGroupObject(int piShapeId, int iIndex)
        {
            // Flash counterpart of GetShowHideAnimationTagBytesGroupObject: iIndex is reset by the
            // loop, only members with FlashAnimation can match, and the last match across groups
            // wins.
            byte[] btaTagBytes = new byte[6];
            for (iIndex = 0; iIndex < _screenShapes.Count; iIndex++)
            {
                if ((((Shape)_screenShapes[iIndex])._shapeID) == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[iIndex]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[iIndex]).ShapesInGroup[j]).FlashAnimation)
                        {
                            if (((Shape)((Group)_screenShapes[iIndex]).ShapesInGroup[j]).ObjectID == piShapeId)
                            {
                                btaTagBytes = ((Shape)((Group)_screenShapes[iIndex]).ShapesInGroup[j]).FlashAnimationTagBytes;
                                break;
                            }
                        }
                    }
                }
            }
            return btaTagBytes;
        }

        /// <summary>
        /// Set the Flash Animation tag id for the corresponding shape.
        /// </summary>
        public void SetFlashAnimationTagID(int piTagID, int piShapeID)
        {
            // Stores the flash tag ID on the first top-level shape with the ObjectID, or delegates
            // to the group setter; FlashAnimation is checked only on the group path.
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                {
                    ((Shape)_screenShapes[i]).FlashAnimationTagID = piTagID;

                    // IDs in CommonConstants._intOldArrayTagID are swapped for
                    // CommonConstants.DefaultRegTagId, as in the show/hide setter.
                    if (CommonConstants._intOldArrayTagID.Contains(piTagID))
                        ((Shape)_screenShapes[i]).FlashAnimationTagID = CommonConstants.DefaultRegTagId;

                    break;
                }
                else if (IsGroupShapeContainsObject(piShapeID, i))
                {
                    SetFlashAnimationTagIDForGroup(piTagID, piShapeID);

                    break;
                }

            }
        }

        /// <summary>
        /// Writes ShapeTouchActionTagID on each group member with the ObjectID, one per group, with
        /// no flag check and no old-array substitution.
        /// </summary>
        private void SetShowHideTouchKeyTagIDForGroup(int piTagID, int piShapeID)
        {
            for (int iindex = 0; iindex < _screenShapes.Count; iindex++)
            {
                if ((((Shape)_screenShapes[iindex])._shapeID) == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[iindex]).ShapesInGroup.Count; j++)
                    {
                        // Any member with the ObjectID matches here, whatever its
                        // ShowHideEnableTaskBit.
                        if (((Shape)((Group)_screenShapes[iindex]).ShapesInGroup[j]).ObjectID == piShapeID)
                        {
                            ((Shape)((Group)_screenShapes[iindex]).ShapesInGroup[j]).ShapeTouchActionTagID = piTagID;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Touch-key tag setter: stores piTagID unchanged on the first top-level match or through
        /// the group helper. AssignAnimationTagBytes later matches ShapeTouchActionTagID to fill
        /// TouchActionTagBytes.
        /// </summary>
        public void SetShowHideTouchKeyTagID(int piTagID, int piShapeID)
        {
            for (int i = 0; i < _screenShapes.Count; i++)
            {
                // A top-level match is written even if ShowHideEnableTaskBit is off, but
                // AssignAnimationTagBytes will then skip that shape.
                if (((Shape)_screenShapes[i]).ObjectID == piShapeID)
                {
                    ((Shape)_screenShapes[i]).ShapeTouchActionTagID = piTagID;
  
                    break;
                }
                else if (IsGroupShapeContainsObject(piShapeID, i))
                {
                    // For a shape inside a group this writes ShapeTouchActionTagID of that member.
                    SetShowHideTouchKeyTagIDForGroup(piTagID, piShapeID);

                    break;
                }

            }
        }

        /// <summary>
        /// Set the Flash Animation tag id for the corresponding shape.
        /// </summary>
        private void SetFlashAnimationTagIDForGroup(int piTagID, int piShapeID)
        {
            // Flash counterpart of SetShowHideAnimationTagIDForGroup: every group is scanned, and
            // only members with FlashAnimation and the matching ObjectID are updated.
            int iindex = 0;
            for (iindex = 0; iindex < _screenShapes.Count; iindex++)
            {
                if ((((Shape)_screenShapes[iindex])._shapeID) == DrawingObjects.GROUP)
                {
                    for (int j = 0; j < ((Group)_screenShapes[iindex]).ShapesInGroup.Count; j++)
                    {
                        if (((Shape)((Group)_screenShapes[iindex]).ShapesInGroup[j]).FlashAnimation)
                        {
                            if (((Shape)((Group)_screenShapes[iindex]).ShapesInGroup[j]).ObjectID == piShapeID)
                            {
                                ((Shape)((Group)_screenShapes[iindex]).ShapesInGroup[j]).FlashAnimationTagID = piTagID;
                                // Same old-array substitution as the top-level path in
                                // SetFlashAnimationTagID.
                                if (CommonConstants._intOldArrayTagID.Contains(piTagID))
                                    ((Shape)((Group)_screenShapes[iindex]).ShapesInGroup[j]).FlashAnimationTagID = CommonConstants.DefaultRegTagId;


                                // Leaves only this group's member loop; the outer loop still
                                // visits the remaining groups.
                                break;
                            }
                        }
                    }
                }
            }
        }

    }
}
