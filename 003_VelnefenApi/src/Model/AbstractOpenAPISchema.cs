namespace Velnefen.Api.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents the OpenAPI Specification Schema
    /// </summary>
    public abstract class AbstractOpenAPISchema
    {
        /// <summary>
        /// Gets or Sets the actual instance
        /// </summary>
        /// <value>The actual instance</value>
        public abstract object ActualInstance { get; set; }

        /// <summary>
        /// JsonSerializerSettings for Exp Serialization
        /// </summary>
        public static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
            MissingMemberHandling = MissingMemberHandling.Error,
            ContractResolver = new Newtonsoft.Json.Serialization.DefaultContractResolver()
            {
                NamingStrategy = new Newtonsoft.Json.Serialization.CamelCaseNamingStrategy()
                {
                    OverrideSpecifiedNames = false
                }
            }
        };

        /// <summary>
        /// JsonSerializerSettings for Exp Serialization
        /// </summary>
        public static readonly JsonSerializerSettings AdditionalPropertiesSerializerSettings = new JsonSerializerSettings
        {
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
            MissingMemberHandling = MissingMemberHandling.Ignore,
            ContractResolver = new Newtonsoft.Json.Serialization.DefaultContractResolver()
            {
                NamingStrategy = new Newtonsoft.Json.Serialization.CamelCaseNamingStrategy()
                {
                    OverrideSpecifiedNames = false
                }
            }
        };

        /// <summary>
        /// Converts the instance into JSON string.
        /// </summary>
        /// <returns>A JSON string.</returns>
        public abstract string ToJson();

        /// <summary>
        /// Gets or Sets IsNullable to indicate whether the instance is nullable
        /// </summary>
        public bool IsNullable { get; protected set; }

        /// <summary>
        /// Gets or Sets the schema type, which can be either `object`, `array`, `string`, `number`, `integer`, or `boolean`
        /// </summary>
        public string SchemaType { get; protected set; }
    }
}
