/*
 * Declares an empty PreRegister class that has no members or behaviour.
 */
using ZYUtilTools;

namespace SelbeNo
{
    public class PreRegister
    {

    }
}
