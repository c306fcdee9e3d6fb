/*
 * Declares a data-access class for MMX_CLIENT_PAGE_AUTH that adds nothing to BllBaseAbstract.
 */
using System.Data.Entity;

using MELVEREX.Model;
using MELVEREX.Entities;
using OBREVIK.DorsaRel;

namespace OBREVIK
{
 public class BLL_CLIENT_PAGE_AUTH : BllBaseAbstract<MMX_CLIENT_PAGE_AUTH>
 {
 }
}
