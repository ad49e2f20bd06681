// Stand-in for Unity's Standard Assets image effects: the namespace that health_pot names in a using line; it takes
// no type from it.
namespace UnityStandardAssets.ImageEffects { }
