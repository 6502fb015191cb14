/*
 * Enumerations naming the kinds of drama segment actions, sprite and speaker sides, fade flags,
 * shake directions, segment end and condition kinds, plus two path constants for exported drama
 * config files.
 */
using UnityEngine;

namespace DramaEditor
{
	public enum SegExeType
	{
		dialog =0,
		 animation=1,
		 camera_move = 2,
		 map_action = 3,
		 skeleton_camera =4,
		gossip =5,
		tips =6,
		camera_fade =7,
		follow_sprite=8,
		camera_shake = 9,
		slow_motion = 10
	};
	public enum SegExeSpriteType
	{
		Player=0,
		Monster =1,
	};
	public enum SegExeSpeakerType
	{
		left =0,
		right =1,
	};
	public enum IsFadeType
	{
		@true=0,
		@false=1,
	};
	public enum SegExeShakeDirect
	{
		left_down=1,
		down		=2,
		right_down	=3,
		left		=4,
		right		=6,
		left_up		=7,
		up			=8,
		right_up	=9
	};
	public enum SegTermType
	{
		touch=0,
		time = 1,
	};
	
	public enum ConditionType
	{
		trigger=0,
		segment_begin=1,
		segment_end=2
	};

public static class DramaEditorConfig
{
    public const string ExportPath = "Assets/Resources/Config/dramaConfig/";
    public const string DramaExportPath = "Config/dramaConfig/";
}
}
