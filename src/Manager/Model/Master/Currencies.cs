/*
 * A fixed table of currencies keyed by Guid, each with its three-letter code and the decimal
 * digits used for its amounts. The table is built once, when the class is first used, into a
 * private dictionary from key to Currency. All hands out the entries as a fresh array, and
 * GetDecimalDigits looks up one key, falling back to 2. BankPayment and BankReceipt take a bank
 * account's possibly null Currency and pass GetDecimalDigits of it to tax calculation. The example
 * finds currencies by Code through All.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Manager.Model.Master
{
    /// <summary>
    /// The ISO 4217 currencies that the Currency fields of records point at. Each Guid is stored in
    /// records, so none may change.
    /// </summary>
    public static class Currencies
    {
        /// <summary>
        /// One table entry. Its fields are public and writable, and All returns the same objects
        /// the dictionary holds. Assigning a field through any caller therefore changes it for
        /// every later lookup, including what GetDecimalDigits returns.
        /// </summary>
        public sealed class Currency
        {
            /// <summary>
            /// The dictionary is keyed on this value when the table is built. Changing Key
            /// afterwards leaves the entry filed under its old key, so a lookup by the new key
            /// misses it and falls back to 2 digits.
            /// </summary>
            public Guid Key;
            /// <summary>
            /// Callers match on it with Single, as the example does for USD and EUR, and Single
            /// throws unless exactly one entry has the code. The string comparison is ordinal and
            /// case-sensitive, so a lowercase code finds nothing and throws.
            /// </summary>
            public string Code;
            /// <summary>
            /// Digits after the decimal point for amounts in this currency. The table uses 0 for
            /// entries such as JPY, KRW and XOF, 3 for entries such as BHD, KWD and OMR, and 2 for
            /// all the others. GetDecimalDigits returns the value unchanged, and BankPayment and
            /// BankReceipt pass it to CalculateTaxAmounts as the digits for that line's tax.
            /// </summary>
            public int DecimalDigits;

            /// <summary>
            /// Stores the three values without checks: a blank code or a negative or very large
            /// digit count is accepted as given.
            /// </summary>
            public Currency(Guid key, string code, int decimalDigits)
            {
                // Nothing runs besides these assignments. A Currency built outside the table is
                // never added to the dictionary, so GetDecimalDigits and All never see it.
                Key = key;
                Code = code;
                DecimalDigits = decimalDigits;
            }
        }

        /// <summary>
        /// The array is turned into a dictionary keyed by Key in one expression during type
        /// initialization. ToDictionary throws on a duplicate key, and an exception here surfaces
        /// as a TypeInitializationException on the first use of Currencies, so any added entry
        /// needs a Guid of its own. Codes are not checked for duplicates. The field is private and
        /// assigned only here; All and GetDecimalDigits are its only readers.
        /// </summary>
        static Dictionary<Guid, Currency> currencies = new[]
        {
               new Currency(new Guid("18e96c8e-c71d-47fb-87ab-edb98019211e"), "AED", 2),
               new Currency(new Guid("fb67da36-6411-47ae-8634-4a427d72c8a6"), "AFN", 2),
               new Currency(new Guid("c533c229-56b7-4cf1-9f4d-25ee9e27a5d2"), "ALL", 2),
               new Currency(new Guid("112869bf-f4b6-4ed9-8823-7f29ccb26d91"), "AMD", 2),
               new Currency(new Guid("357f485e-32c7-4f07-b4ee-876e8aa8bc03"), "ANG", 2),
               new Currency(new Guid("d452ae2a-400c-4bfb-b5ee-34eba609313a"), "AOA", 2),
               new Currency(new Guid("c75c66f0-51a7-493a-9331-7b7f3d9c43f7"), "ARS", 2),
               new Currency(new Guid("c3140089-7bc0-4ad7-bf4d-ebde61e9b1b1"), "AUD", 2),
               new Currency(new Guid("281f9f47-5f91-498b-b5b1-26410ec82194"), "AWG", 2),
               new Currency(new Guid("ef830cdf-0329-4913-8c6f-b7742d0e0841"), "AZN", 2),
               new Currency(new Guid("1fe9b98f-1a41-4578-9cb5-178746e7b4ce"), "BAM", 2),
               new Currency(new Guid("87d7c0cc-f26c-463c-bff1-19fdf1c24f3e"), "BBD", 2),
               new Currency(new Guid("883c9e03-fc14-42d8-9704-5caa9391b37d"), "BDT", 2),
               new Currency(new Guid("33c50202-03f0-4aee-af8b-41e40ee1b01a"), "BGN", 2),
               new Currency(new Guid("613c6506-d031-42e7-b44a-d9e0e5ce761b"), "BHD", 3),
               new Currency(new Guid("aaf5073e-5127-497a-b70e-b9b36e7ee80c"), "BIF", 0),
               new Currency(new Guid("5366c79f-12b0-4fd5-ae48-62487546c1ed"), "BMD", 2),
               new Currency(new Guid("f08fd4fb-b34a-44ae-86c9-0704648b5141"), "BND", 2),
               new Currency(new Guid("42a4532b-8bb2-4fe9-8adc-dd8f5fb543e2"), "BOB", 2),
               new Currency(new Guid("da294daa-b3a7-4fb6-a411-3c8de929d874"), "BRL", 2),
               new Currency(new Guid("eb53388f-5244-4c26-861c-60c28695c0ae"), "BSD", 2),
               new Currency(new Guid("15254f3e-7463-43c3-9b4b-be7d269a1efd"), "BTN", 2),
               new Currency(new Guid("d3942564-d8c9-4f10-8fda-36cf2dbc6d30"), "BWP", 2),
               new Currency(new Guid("da6bd714-3854-463c-b729-75921e03ce14"), "BYN", 2),
               new Currency(new Guid("67058056-caf1-4524-9465-5412adfe82e6"), "BZD", 2),
               new Currency(new Guid("14b99d8d-edb2-4297-abc9-6985d172e5d5"), "CAD", 2),
               new Currency(new Guid("ed8bd34d-9d75-4bde-9150-c161105a93ff"), "CDF", 2),
               new Currency(new Guid("147aac0a-ae8e-47d9-afb9-0c02c8f457ed"), "CHF", 2),
               new Currency(new Guid("f376cc6f-abe4-47f0-897e-0bfffe29e00a"), "CLP", 0),
               new Currency(new Guid("334f3b84-8bb0-451f-a01b-7f1add015263"), "CNY", 2),
               new Currency(new Guid("d6dbc40f-64ab-477a-b783-e83ff4c7ff79"), "COP", 2),
               new Currency(new Guid("06b003f5-4594-401e-953b-72c5ad26efa4"), "CRC", 2),
               new Currency(new Guid("7aba5700-b40f-4a2d-aa48-e68cefec5b29"), "CUP", 2),
               new Currency(new Guid("b4526242-4e26-45e8-ad8d-8b0c9dd9f775"), "CVE", 2),
               new Currency(new Guid("52c0b3da-64a0-4bd1-83a7-3b88896da5d5"), "CZK", 2),
               new Currency(new Guid("bb232ee3-b55c-4a67-957d-1ddb106d2f71"), "DJF", 0),
               new Currency(new Guid("148299af-809d-43f6-bf1a-0d3a05213831"), "DKK", 2),
               new Currency(new Guid("24767ac2-e2b9-4371-882b-11d21d33d8f8"), "DOP", 2),
               new Currency(new Guid("9330546d-454f-43ed-8c7a-f9e6827eff32"), "DZD", 2),
               new Currency(new Guid("a1018280-6575-4d94-aaf2-1283a0af1d64"), "EGP", 2),
               new Currency(new Guid("7e752e11-ee5b-44e7-bbbc-de009ac5aa4c"), "ERN", 2),
               new Currency(new Guid("8f6075f9-a36a-4100-aa77-3cb7ef720d7a"), "ETB", 2),
               new Currency(new Guid("ac782087-96af-4144-9052-6f31c6c488d2"), "EUR", 2),
               new Currency(new Guid("a97eeeb0-c322-47f0-989b-ae62f14e89c2"), "FJD", 2),
               new Currency(new Guid("03c6fbf6-7629-4ffd-a8d4-ae53cc4c1af5"), "FKP", 2),
               new Currency(new Guid("a9d63861-f91c-4531-99f5-4695d2cf7910"), "GBP", 2),
               new Currency(new Guid("a2762834-9e6d-46cf-a4e2-a1a89c560096"), "GEL", 2),
               new Currency(new Guid("e462cbc9-69f5-4b2c-acf5-5c4d57749cac"), "GHS", 2),
               new Currency(new Guid("a3679359-8705-4e1e-be25-06d913f31b27"), "GIP", 2),
               new Currency(new Guid("487c3286-8a11-42e4-8785-6b258be2047d"), "GMD", 2),
               new Currency(new Guid("bab6b56a-bd30-4f84-a9cf-39c8b77f15ae"), "GNF", 0),
               new Currency(new Guid("3f64b52f-dcea-43a0-a701-984ab70ffad6"), "GTQ", 2),
               new Currency(new Guid("4248cfe1-6f43-4feb-8ffe-754880d1ed04"), "GYD", 2),
               new Currency(new Guid("f93be78e-f8eb-42c5-b042-a37faed36427"), "HKD", 2),
               new Currency(new Guid("006b0ea2-27a9-4a4a-81f1-77bf504ea134"), "HNL", 2),
               new Currency(new Guid("3bfe0cf5-ecc7-42f5-a6c3-c8b5fae006c9"), "HTG", 2),
               new Currency(new Guid("aa7cf90e-140f-4430-a22d-3da39e5b61f0"), "HUF", 2),
               new Currency(new Guid("280ebe37-197c-4cdc-af8f-6eb1c4c09e6c"), "IDR", 2),
               new Currency(new Guid("dfe616fd-9374-4565-a607-27a58cf0817e"), "ILS", 2),
               new Currency(new Guid("64feef89-04e5-4257-8217-9d47ed9f77ad"), "INR", 2),
               new Currency(new Guid("3d6bcb19-c0db-4e4c-b20b-683750116092"), "IQD", 3),
               new Currency(new Guid("0451ff1c-f278-4fd6-8d1d-08b822d0ee91"), "IRR", 2),
               new Currency(new Guid("0da249ca-845a-456f-859d-00159ce6d384"), "ISK", 0),
               new Currency(new Guid("dfa6c408-db83-4ec5-b5be-d34e087e5341"), "JMD", 2),
               new Currency(new Guid("97330808-4d79-4c6e-bb68-d4bf78c2e867"), "JOD", 3),
               new Currency(new Guid("8b20d937-52eb-4729-a39c-4599d7d948d2"), "JPY", 0),
               new Currency(new Guid("db446824-fbfd-4e20-b3db-1d5c9a51bd5b"), "KES", 2),
               new Currency(new Guid("be684c89-fbb1-4514-ab6e-59a343a7f160"), "KGS", 2),
               new Currency(new Guid("9ee28a3f-ca9c-47bb-adc6-939dfaa56ea4"), "KHR", 2),
               new Currency(new Guid("1f712673-81ed-4d49-a0e7-dc2611d94658"), "KMF", 0),
               new Currency(new Guid("5840fa45-469a-4228-a27b-a6dd7959c9d7"), "KPW", 2),
               new Currency(new Guid("a9403348-65f3-4402-8d7a-4053d5cbb4f2"), "KRW", 0),
               new Currency(new Guid("340a0117-c431-4f94-a988-f6f4be9ff778"), "KWD", 3),
               new Currency(new Guid("1ca91c23-5aeb-4e68-877b-9b3f505810e2"), "KYD", 2),
               new Currency(new Guid("0e8e4356-fc6e-45c5-8fd3-c03325e396ea"), "KZT", 2),
               new Currency(new Guid("159a7b84-4e19-4261-9e57-263795ec1081"), "LAK", 2),
               new Currency(new Guid("9bd67f5a-d9fc-4130-a027-544d2531b5fd"), "LBP", 2),
               new Currency(new Guid("6ed5d834-c661-4a83-9e24-93b0d2559839"), "LKR", 2),
               new Currency(new Guid("d51976ed-401a-4c41-aa86-d3e56140f300"), "LRD", 2),
               new Currency(new Guid("ead86d72-57e0-45f7-b5b6-27828d615f3d"), "LSL", 2),
               new Currency(new Guid("6efc6975-999a-4a5a-b1ce-86f927f027a3"), "LYD", 3),
               new Currency(new Guid("e2267c35-97cd-4090-b4d5-a857345b79ab"), "MAD", 2),
               new Currency(new Guid("3a6287cc-7dac-447a-91e6-dcef68da4986"), "MDL", 2),
               new Currency(new Guid("30fb780e-b6c7-416a-bed9-e8be2b351188"), "MGA", 2),
               new Currency(new Guid("ab56e397-7ed7-495b-8b83-4716735f7131"), "MKD", 2),
               new Currency(new Guid("8aedba5e-114f-476c-9d5e-463cbdb3361d"), "MMK", 2),
               new Currency(new Guid("aaa8f66e-3c28-425c-8667-a62c34ea54bc"), "MNT", 2),
               new Currency(new Guid("a11ce7b9-8f29-443c-b0a0-d3066e73d281"), "MOP", 2),
               new Currency(new Guid("ea0026b2-7a33-4525-b68f-1464f8c526dd"), "MRU", 2),
               new Currency(new Guid("21ab7a39-8844-46c0-8288-68607de1f8dd"), "MUR", 2),
               new Currency(new Guid("d34cadc2-ab74-45a0-8ea9-62b278b8e590"), "MVR", 2),
               new Currency(new Guid("1f7c2f1c-7e22-4dbc-b5a1-0a177cbbd2ce"), "MWK", 2),
               new Currency(new Guid("3671bc5d-d313-4667-b1a3-db8d3014277f"), "MXN", 2),
               new Currency(new Guid("78e23634-6ae6-4b3f-8a39-594ff039e5b1"), "MYR", 2),
               new Currency(new Guid("c019c778-64ee-410f-88bf-839afd2f121e"), "MZN", 2),
               new Currency(new Guid("d69370be-253a-415f-ae43-3a1df7fe16c5"), "NAD", 2),
               new Currency(new Guid("52d395cb-66fa-4be9-8333-b3eb8f502404"), "NGN", 2),
               new Currency(new Guid("1591ad89-638d-4361-95b5-21d47ab904ec"), "NIO", 2),
               new Currency(new Guid("d36181d3-d75f-476e-8dab-7a73e34cb424"), "NOK", 2),
               new Currency(new Guid("6e01b6c5-0579-4eb1-89af-d6d68af0f7f3"), "NPR", 2),
               new Currency(new Guid("f68edb87-e01b-4c08-84e6-fdf900312657"), "NZD", 2),
               new Currency(new Guid("96927726-263c-4be8-9f83-19e9e47d752c"), "OMR", 3),
               new Currency(new Guid("be6f4f06-d842-46a7-b672-fd365f3f40eb"), "PAB", 2),
               new Currency(new Guid("d3c63fea-bc83-4f08-b544-fefd4f623d58"), "PEN", 2),
               new Currency(new Guid("acc1dbb1-a22f-473d-95a4-5b79d57dd3ba"), "PGK", 2),
               new Currency(new Guid("efad9158-5406-4477-835d-cd1543598604"), "PHP", 2),
               new Currency(new Guid("4c6f20eb-910e-4317-a148-27677d6d1e3b"), "PKR", 2),
               new Currency(new Guid("b5622895-4d49-4960-87fa-ed57f819e5a3"), "PLN", 2),
               new Currency(new Guid("95561134-0473-44b2-8468-2b45a2061b10"), "PYG", 0),
               new Currency(new Guid("ab708000-4bf1-4aef-accc-cd649015c0a9"), "QAR", 2),
               new Currency(new Guid("459e02a1-ca37-4012-989d-d0d5f29ae697"), "RON", 2),
               new Currency(new Guid("89fb8c01-da2a-4e0b-8103-b8eb2e89f102"), "RSD", 2),
               new Currency(new Guid("cb2e288f-80b2-4490-8bed-532c28970f20"), "RUB", 2),
               new Currency(new Guid("f62517f9-ee39-4a67-859f-195aa5d0e6f5"), "RWF", 0),
               new Currency(new Guid("14e64a22-b5bc-4d58-a31c-e4a100f20a34"), "SAR", 2),
               new Currency(new Guid("4884a6de-bb9f-41d8-8725-488c674ef5ef"), "SBD", 2),
               new Currency(new Guid("25c334c9-99de-4d38-9101-78bce2dbebd0"), "SCR", 2),
               new Currency(new Guid("3bba0a8d-4d89-4dc4-9ceb-f7cdc9f94675"), "SDG", 2),
               new Currency(new Guid("8d4fc2cb-0a51-42a5-959b-e60bb2500f44"), "SEK", 2),
               new Currency(new Guid("deb9bf9f-3292-4149-a90f-4b4a6c46825c"), "SGD", 2),
               new Currency(new Guid("488804d1-64e4-4576-8760-5ae905bbf79f"), "SHP", 2),
               new Currency(new Guid("6d514d78-79f0-4494-88e1-e5a09553f7e5"), "SLE", 2),
               new Currency(new Guid("cecd1f29-f914-4416-9f2a-4131b30d5982"), "SOS", 2),
               new Currency(new Guid("e163312f-b600-497a-a55d-c3cc5e9fd094"), "SRD", 2),
               new Currency(new Guid("7bb8bc88-21dd-4968-b55e-78e2070836bb"), "SSP", 2),
               new Currency(new Guid("1f4feaac-05d4-480a-b1be-cdfb07df85c5"), "STN", 2),
               new Currency(new Guid("20269ae5-1f83-4c69-a321-933afe2ac552"), "SVC", 2),
               new Currency(new Guid("39f5aa86-18dc-44d3-8704-1499a7cb7d23"), "SYP", 2),
               new Currency(new Guid("ab9f8a98-2481-4c20-a8f1-885fbc65a8b8"), "SZL", 2),
               new Currency(new Guid("aacc3af5-26ea-4063-a453-e264f41cfc33"), "THB", 2),
               new Currency(new Guid("c1349d71-f899-46ec-a47a-40b1e17062c6"), "TJS", 2),
               new Currency(new Guid("1a2c91dc-8134-4bc1-b77f-3c479fc6986d"), "TMT", 2),
               new Currency(new Guid("1fe0e2c3-2d17-4acb-aa9f-4e2639c92771"), "TND", 3),
               new Currency(new Guid("f2639ca5-4640-4832-9263-ca6ed29b2c5e"), "TOP", 2),
               new Currency(new Guid("6c4be310-2055-4e77-9cad-84ed985ad12c"), "TRY", 2),
               new Currency(new Guid("96199944-2843-41e7-80ed-a1e3c34b41b3"), "TTD", 2),
               new Currency(new Guid("11af9202-042b-45bc-974e-f7eaa727668e"), "TWD", 2),
               new Currency(new Guid("f35ae4e9-34b1-42d7-9aba-4d8d9939ed1b"), "TZS", 2),
               new Currency(new Guid("b616815c-ff54-478a-9341-6e9d7d8319e8"), "UAH", 2),
               new Currency(new Guid("f9fa8c16-a180-4c4c-bef4-abb66b085964"), "UGX", 0),
               new Currency(new Guid("3abfe7a6-49b5-462e-abc7-ef20f99069a9"), "USD", 2),
               new Currency(new Guid("63b98228-10cd-4756-99a9-22842250d0e0"), "UYU", 2),
               new Currency(new Guid("928ecb77-d3af-4a4c-9619-78a4e019c305"), "UZS", 2),
               new Currency(new Guid("8617e8b6-2fc6-4ef2-9ad1-d3ef78eb2ecf"), "VES", 2),
               new Currency(new Guid("9124d980-5d1d-4e71-aa33-724467fca1f5"), "VND", 0),
               new Currency(new Guid("fa1475ca-9e97-4b82-82b4-29eeb8ce318d"), "VUV", 0),
               new Currency(new Guid("a2bdcef6-b96a-48e2-ad97-21542222af79"), "WST", 2),
               new Currency(new Guid("0a59f781-c68b-47a2-bf9b-6ca19357cb57"), "XAF", 0),
               new Currency(new Guid("28ff0f54-e568-4c53-afb3-d3b565293e1e"), "XCD", 2),
               new Currency(new Guid("be1ce524-45ce-4a89-9e2f-f9646b276e76"), "XOF", 0),
               new Currency(new Guid("0b9211f0-aa7a-44f8-b8dc-71c911b6b355"), "XPF", 0),
               new Currency(new Guid("fd2853e0-7860-4251-9818-f2a4c362641f"), "YER", 2),
               new Currency(new Guid("1ec4bb1c-98c7-4b93-b62c-70aa99040634"), "ZAR", 2),
               new Currency(new Guid("0058f79a-4979-4614-9ac8-eae98a79849b"), "ZMW", 2),
               new Currency(new Guid("434dfc79-eb73-487f-a507-92d652c83135"), "ZWG", 2),
        }.ToDictionary(x => x.Key);

        /// <summary>
        /// Builds a new array from the dictionary's values on every call. Callers may reorder or
        /// overwrite its slots without touching the table, but the Currency objects in it are
        /// shared. Each call copies the whole table, and the example calls it once per lookup. The
        /// order follows the dictionary's enumeration, which Dictionary does not document, so a
        /// caller that needs a fixed order should sort, for example by Code.
        /// </summary>
        public static Currency[] All => currencies.Values.ToArray();

        /// <summary>
        /// Two digits for no currency or one not in the list.
        /// </summary>
        public static int GetDecimalDigits(Guid? currency)
        {
            // Filled by TryGetValue. It is read only when the lookup succeeds, because the &&
            // stops the ternary from choosing its first branch otherwise.
            Currency result;
            // Worked cases: null gives 2 with no lookup; the JPY key gives 0; the KWD key gives 3;
            // a Guid absent from the table gives 2, the same as no currency. In BankPayment and
            // BankReceipt, a bank account the context does not know leaves currency null, so its
            // lines also get 2.
            return currency.HasValue && currencies.TryGetValue(currency.Value, out result) ? result.DecimalDigits : 2;
        }
    }
}
