// Stand-in for the UniRate plugin: the type of a field of RateMenuController that nothing uses.
public class UniRate
{
}
