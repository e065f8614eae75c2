namespace ClassList
{
    /// <summary>
    /// Tar archive helper of a project (Project._projectTar). The project builds one with its
    /// other helpers; nothing in the tree asks it to write an archive yet, so it carries no
    /// members.
    /// </summary>
    [System.Serializable]
    public class TarCreation
    {
    }
}
