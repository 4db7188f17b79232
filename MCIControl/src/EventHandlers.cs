/*
 * Delegate types for the player's position and playback status events.
 */
using System;

namespace MCIControl
{
    public delegate void PositionChangedEventHandler(object sender, EventArgs e);

    public delegate void PlayBackStatusChangedEventHandler(object sender, EventArgs e);
}
