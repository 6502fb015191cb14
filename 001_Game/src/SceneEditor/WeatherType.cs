/*
 * Enumerates weather kinds; None is 0, so an unset WeatherType field reads as None.
 */
namespace SceneEditor
{
    /// <summary>
    /// 天气类型
    /// </summary>
    public enum WeatherType
    {
        None = 0,
        Rain = 1,
        Snow = 2,
        Leaf = 3,
        Ray = 4,
        Sand = 5,
        Flower = 6,
        Fire = 7,
        Fog = 8
    }
}
