-- The game's Lua entry, in the lua scripts bundle: LuaMainMono runs Launch() once the scripts are
-- loaded, and Teardown() before the Lua environment is closed (quit and reload).

function Launch()
    CS.UnityEngine.Debug.Log("lua: Launch")
end

function Teardown()
    CS.UnityEngine.Debug.Log("lua: Teardown")
end
