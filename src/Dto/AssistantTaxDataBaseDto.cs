/*
 * Plain holder pairing a user's ID and name with database server, instance, database names, login,
 * password and key; it has no behaviour or checks.
 */
namespace AssistantTax.Dto
{
    public class AssistantTaxDataBaseDto
    {
        public long UserID { get; set; }
        public string UserName { get; set; }
        public string ServerIP { get; set; }
        public string InstanceName { get; set; }
        public string DataBaseName { get; set; }
        public string DataBase { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string Key { get; set; }
    }
}
