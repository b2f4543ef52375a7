/*
 * Creates a scale driver by reflection, looking up a class in this namespace named after the brand
 * value and instantiating it.
 */
using System;
using System.Reflection;

namespace WELVOLIN.Common.WeightScale.ComWeightScale
{
    public class ComWeightScaleFactory
    {
        public static IComWeightScale CreateWeightScale(ComWeightScaleBrand type)
        {
            // Returns null when no class matches the brand name.
            Type t = Assembly.GetExecutingAssembly().GetType("WELVOLIN.Common.WeightScale.ComWeightScale." + type.ToString());

            if (t != null)
            {
                return (IComWeightScale)Activator.CreateInstance(t) ;
            }

            return null;
        }
    }
}
