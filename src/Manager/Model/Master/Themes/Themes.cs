/*
 * Holds a fixed catalog of 22 themes: Plain, plus seven colours in each of the Smooth, Bold and
 * Glossy styles, each keyed by a Guid. The list becomes a dictionary once, on first use of the
 * class. All and Get both read that dictionary, so they hand out the same shared Theme objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Model.Master.Themes
{
    public static class Themes
    {
        /// <summary>
        /// Mutable record for one theme; Key is also the dictionary key, and changing it later does
        /// not move the entry.
        /// </summary>
        public sealed class Theme
        {
            public Guid Key;
            public string Name;
            public bool Active;
            public bool IsPlain;

            /// <summary>
            /// Sets only Key and Name; Active and IsPlain keep their default false, even for the
            /// Plain entry.
            /// </summary>
            public Theme(Guid key, string name)
            {
                Key = key;
                Name = name;
            }
        }

        /// <summary>
        /// ToDictionary throws on a duplicate key, which here would fail the class's static
        /// initialization; Guid.Empty is the key for Plain.
        /// </summary>
        static Dictionary<Guid, Theme> themes = new[]
        {
               new Theme(Guid.Empty, "Plain"),
               new Theme(new Guid("ff81dd4f-7961-408c-9c87-88fbe18b2140"), "Smooth Black"),
               new Theme(new Guid("8533b45b-f061-4d57-a234-84cfe644dd17"), "Smooth Navy"),
               new Theme(new Guid("f31748cd-9bb1-4dfb-9f2b-f372f7909212"), "Smooth Orange"),
               new Theme(new Guid("d336666e-eb43-4ef8-980a-4fe684362dfa"), "Smooth Gray"),
               new Theme(new Guid("d448fc80-cffd-48a5-bc0b-5b255dff89ea"), "Smooth Yellow"),
               new Theme(new Guid("3684bbf2-e0a7-400c-954d-61842530a53b"), "Smooth Blue"),
               new Theme(new Guid("f7e53b2d-9f20-4f50-af29-7399f081a825"), "Smooth Green"),
               new Theme(new Guid("e415e946-f3d6-4e76-babc-6c812a998894"), "Bold Black"),
               new Theme(new Guid("c8c5e179-a521-48b8-98e4-edb8a2234761"), "Bold Navy"),
               new Theme(new Guid("5335a9a3-cc7d-49a6-9ed5-3ebac96ddfaa"), "Bold Orange"),
               new Theme(new Guid("d1b905bd-f27d-4c1d-9d67-56d35fb39657"), "Bold Gray"),
               new Theme(new Guid("d795b8eb-cbab-463d-8b5f-ef37e069ee33"), "Bold Yellow"),
               new Theme(new Guid("d1b2e219-181c-4ce4-a47d-acc188522072"), "Bold Blue"),
               new Theme(new Guid("4d3d6b1d-8d7d-494d-b661-72f4e0ab873b"), "Bold Green"),
               new Theme(new Guid("2ef6944c-24d1-44d9-b401-c0f1ba11d598"), "Glossy Black"),
               new Theme(new Guid("e72866c8-df0f-4a9f-a37d-37cb04cf3d38"), "Glossy Navy"),
               new Theme(new Guid("e5ca3981-fffe-41e4-91b8-ddeffacd136b"), "Glossy Orange"),
               new Theme(new Guid("d4dbd29d-aa1f-461a-848b-4dff6cfce205"), "Glossy Gray"),
               new Theme(new Guid("b847cce5-f9a4-41e3-acf9-b6a03861dcf2"), "Glossy Yellow"),
               new Theme(new Guid("0a10a302-bbf2-4087-a428-a7d16e97381c"), "Glossy Blue"),
               new Theme(new Guid("41a126c5-592f-4af5-b9a8-57cd48426e8e"), "Glossy Green"),
        }.ToDictionary(x => x.Key);

        /// <summary>
        /// Builds a new array on each call, so resizing or reordering the result leaves the catalog
        /// itself unchanged.
        /// </summary>
        public static Theme[] All => themes.Values.ToArray();

        /// <summary>
        /// Indexer lookup: an unknown Guid throws KeyNotFoundException instead of returning null.
        /// </summary>
        public static Theme Get(Guid theme)
        {
            return themes[theme];
        }
    }
}
