/*
 * Carries a list of banner strings alongside the inherited base fields.
 */
using System.Collections.Generic;

namespace WELVOLIN.POS.Helpers
{
    public class API_Adv : API_BaseEntity
    {
        public List<string> banners { get; set; }
    }
}
