/*
 * Converts a stored PDF template choice into a print template theme as one upgrade step.
 * Upgrade164 reads the Guid value of the PdfTemplate object keyed by Serialization.PdfTemplate.
 * Three fixed Guids select an inline Base64 template, and any other Guid is looked up as a
 * CustomTheme key. The result is either null or a list holding exactly one Theme keyed as
 * Serialization.PrintTemplate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Manager.Model;

namespace Manager
{
    static partial class Upgrade
    {
        static IEnumerable<Model.Object> Upgrade164(Model.Object[] objects)
        {
//
// Turn PDF Template settings into a print template theme
//

            Model.Obsolete.Obsolete32.PdfTemplate template = objects.OfType<Model.Obsolete.Obsolete32.PdfTemplate>().SingleOrDefault(x => x.Key == Serialization.PdfTemplate);

            if (template == null)
                return null;

            // An empty Guid is handled the same as a missing setting and yields null.
            if (template.Value == Guid.Empty)
                return null;

            List<Model.Object> ret = new List<Model.Object>();

            if (template.Value == new Guid("062e100249dc4b4cb1ecacee7b762b54"))
            {
                // This text is Base64-decoded and then read as UTF-8, and Convert.FromBase64String
                // throws FormatException on malformed input.
                string swiss = @"";

                ret.Add(new Model.Theme
                {
                    Key = Serialization.PrintTemplate,
                    Template = Encoding.UTF8.GetString(Convert.FromBase64String(swiss)),
                    Name = "Custom template"
                });
            }
            else if (template.Value == new Guid("8cb7456d61a54d1cb6ca8dea400a5bfe"))
            {
                string pastel = @"";

                ret.Add(new Model.Theme
                {
                    Key = Serialization.PrintTemplate,
                    Template = Encoding.UTF8.GetString(Convert.FromBase64String(pastel)),
                    Name = "Custom template"
                });
            }
            else if (template.Value == new Guid("bc8e1ba45ee04988ad7ff0db6c6fa1b4"))
            {
                string classic = @"";

                ret.Add(new Model.Theme
                {
                    Key = Serialization.PrintTemplate,
                    Template = Encoding.UTF8.GetString(Convert.FromBase64String(classic)),
                    Name = "Custom template"
                });
            }
            else
            {
                // Any other Guid is taken as the key of a CustomTheme object.
                Model.Obsolete.Obsolete32.CustomTheme user = objects.OfType<Model.Obsolete.Obsolete32.CustomTheme>().SingleOrDefault(x => x.Key == template.Value);

                if (user == null)
                    return null;

                // A missing or whitespace-only definition gives null rather than an empty theme.
                if (string.IsNullOrWhiteSpace(user.Definition))
                    return null;

                // The definition is copied as it is, without Base64 decoding, and the user's theme
                // name is kept.
                ret.Add(new Model.Theme
                {
                    Key = Serialization.PrintTemplate,
                    Template = user.Definition,
                    Name = user.Name
                });
            }

            return ret;
        }
    }
}
