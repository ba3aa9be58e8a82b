/*
 * Callback signature for events carrying ColorPickerArgs from a sender.
 */
using System;

namespace de.syriRia.Common
{
    public delegate void ColorPickerHandler(Object sender, ColorPickerArgs e);
}
