// Stand-in for Boomlagoon's JSON type: the YouTube player's result; the game reads nothing of it.
namespace Boomlagoon.JSON
{
    public class JSONObject
    {
    }
}
