namespace X
{
/// <summary>
/// Licence state set by CheckValidity and read by the panel
/// </summary>
internal class F
{
/// <summary>
/// Until CheckValidity sets them, the licence reads as not valid with level 0.
/// </summary>
private bool valid = false;
private int level = 0;
public void J(bool valid)
{
this.valid = valid;
}
public void O(int level)
{
this.level = level;
}
public bool isValid()
{
return valid;
}
public int getLevel()
{
return level;
}
}
}
