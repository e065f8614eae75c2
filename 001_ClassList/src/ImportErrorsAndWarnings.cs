namespace ClassList
{
}
