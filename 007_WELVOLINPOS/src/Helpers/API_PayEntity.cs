/*
 * Adds no members, so it carries only the inherited code and msg.
 */
namespace WELVOLIN.POS.Helpers
{
    public class API_PayEntity : API_BaseEntity
    {
    }
}
