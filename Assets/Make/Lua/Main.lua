-- The game's own scripts are not part of this code. Only what boot calls: LuaManager.InitStart requires
-- "Main", LuaManager.StartModules calls StartModules, LuaMediator calls SceneEventFree and SceneEventEnd
-- when the login scene proxy replaces the first one.
function StartModules()
end

function SceneEventFree()
end

function SceneEventEnd()
end
