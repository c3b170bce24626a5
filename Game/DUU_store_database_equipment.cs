/// <summary>
/// Store database of the equipment panel (equipment, power-ups and the NonStop item, all sold for
/// gold); it reads its items the same way as the armor panel's.
/// </summary>
[System.Serializable]
public class DUU_store_database_equipment : DUU_store_database_armor
{
}
