/*
 * Names a DeclarationFiscal subtype without adding members, so it carries only inherited fields.
 */
using Newtonsoft.Json;
using Sage.Edi.Declarations.Data.Common;

namespace Sage.Edi.Declarations.Data.Fiscal
{
    public class EdiDsi : DeclarationFiscal
    {
    }
}
