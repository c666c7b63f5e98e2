// Stand-ins for plugin and asset types that src/ only names: the Google Mobile Ads API, the Google
// Play services bindings, Pyro Particles scripts, the RCC cameras and the Vinyl namespace. Empty.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }

    public class PendingResult<R>
    {
    }

    public class GoogleApiClient
    {
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject
    {
    }
}

namespace DigitalRuby.PyroParticles
{
    public class FireProjectileScript : MonoBehaviour
    {
    }

    public class MeteorSwarmScript : MonoBehaviour
    {
    }
}

namespace Vinyl
{
}

/// <summary>
/// Follow camera of the RCC asset; camerachange toggles its enabled.
/// </summary>
public class RCC_Camera : MonoBehaviour
{
}

public class RCC_CameraOrbit : MonoBehaviour
{
}
