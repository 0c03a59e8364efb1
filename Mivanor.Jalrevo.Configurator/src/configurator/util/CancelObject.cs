/*
 * Holds one mutable Boolean, false until a holder sets it.
 */
using System;

namespace mivanor.jalrevo.configurator.util
{
    public class CancelObject
    {
        public Boolean Value = false;
    }
}
