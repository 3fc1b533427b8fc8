// Stand-in for the game's script host (GTA.Native): natives do nothing, except the help-text
// calls, whose text is kept as what this frame drew.
namespace GTA.Native
{
    public enum Hash : ulong
    {
        GIVE_WEAPON_TO_PED = 1,
        GET_INTERIOR_AT_COORDS,
        _SET_TEXT_COMPONENT_FORMAT,
        _ADD_TEXT_COMPONENT_STRING,
        _DISPLAY_HELP_TEXT_FROM_STRING_LABEL,
        ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME,
        END_TEXT_COMMAND_DISPLAY_HELP,
    }

    public static class Function
    {
        static string text;

        public static void Call(Hash hash, params object[] arguments)
        {
            if (hash == Hash._ADD_TEXT_COMPONENT_STRING || hash == Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME)
            {
                text = (string)arguments[0];
            }
            if (hash == Hash._DISPLAY_HELP_TEXT_FROM_STRING_LABEL || hash == Hash.END_TEXT_COMMAND_DISPLAY_HELP)
            {
                World.Frame.Add("help text: " + text);
            }
        }

        public static T Call<T>(Hash hash, params object[] arguments)
        {
            Call(hash, arguments);
            return default(T);
        }
    }
}
