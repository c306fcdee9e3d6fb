/*
 * Declares two lookups that return documentation text, one for a reflected member and one for a
 * type.
 */
using System;
using System.Reflection;

namespace PL_WEB_API.Areas.HelpPage.ModelDescriptions
{
    public interface IModelDocumentationProvider
    {
        string GetDocumentation(MemberInfo member);

        string GetDocumentation(Type type);
    }
}
