// Stand-in for Unity's UI and vehicle assets.
namespace UnityStandardAssets.Vehicles.Car { }

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}
