/// <summary>
/// The store's item table. Each row sits at the index the buy scripts use for its item code (guns
/// 1-22, melee 27-33, armor 36-46, helmets 49-59, shoes 62-72, the NonStop item 74, equipment
/// 75-82 and power-ups 83-88). Prices are kept twice, encoded: bin = cash + 34765,
/// aws = (cash + 7546) * 3; lux = (gold + 1188) * 7, na = (gold + 2363) * 3. lvl_unlock 100 marks
/// an item sold for gold only.
/// </summary>
public static class itemDB
{
	/// <summary>
	/// Every column has 89 entries, so the highest row index, 88, fits. Indices with no Row call
	/// (0, 23-26, 34-35, 47-48, 60-61 and 73) keep null strings and zero numbers.
	/// </summary>
	public static string[] name = new string[89];
	public static string[] sprite = new string[89];
	/// <summary>
	/// Holds each row's code string; DUU_store_database_armor copies it into Stuff.selected_item
	/// when that row's object is under its ray.
	/// </summary>
	public static string[] hgc = new string[89];
	public static int[] cashprice = new int[89];
	/// <summary>
	/// bin and aws are the two encoded copies of cashprice, built with the formulas in the summary.
	/// For HANDGUN, 200 + 34765 = 34965 and (200 + 7546) * 3 = 23238. DUU_store_database_armor
	/// reads these two columns, not cashprice.
	/// </summary>
	public static int[] bin = new int[89];
	public static int[] aws = new int[89];
	public static int[] goldprice = new int[89];
	/// <summary>
	/// lux and na encode goldprice. For a gold price of 2, (2 + 1188) * 7 = 8330 and (2 + 2363) * 3
	/// = 7095.
	/// </summary>
	public static int[] lux = new int[89];
	public static int[] na = new int[89];
	/// <summary>
	/// The value 100 here marks a gold-only row, as the summary says, rather than a level to reach.
	/// </summary>
	public static int[] lvl_unlock = new int[89];
	public static float[] damage = new float[89];
	public static float[] accuracy = new float[89];
	public static float[] range = new float[89];
	public static float[] firerate = new float[89];
	/// <summary>
	/// buy_ammo_ingame fills both Stuff.weapon_ammo and the gun's ammoLeft with this value; melee,
	/// gear and item rows hold 0.
	/// </summary>
	public static int[] clipsize = new int[89];
	public static float[] reloadspeed = new float[89];
	public static float[] weight = new float[89];

	/// <summary>
	/// The static constructor runs before the first use of any itemDB member, so each Row call
	/// below has filled its index before a store script reads the table.
	/// </summary>
	static itemDB()
	{
		//  index, code, name, sprite, cash, bin, aws, gold, lux, na, lvl_unlock, damage, accuracy, range, firerate, clipsize, reloadspeed, weight
		Row(1, "76845628", "HANDGUN", "SG_A_handgun", 200, 34965, 23238, 2, 8330, 7095, 1, 20, 0.15f, 20, 0.5f, 12, 2.0f, 5.0f);
		Row(2, "3454370", "ATK9", "SG_B_atk9", 500, 35265, 24138, 5, 8351, 7104, 1, 24, 0.15f, 22, 0.15f, 30, 2.0f, 8.0f);
		Row(3, "435891", "SHORTSHOT", "SG_C_shortshot", 800, 35565, 25038, 8, 8372, 7113, 2, 45, 0.3f, 12, 0.8f, 6, 2.5f, 10.0f);
		Row(4, "15143", "STINGER M25", "SG_D_x30sabre", 1200, 35965, 26238, 12, 8400, 7125, 3, 30, 0.12f, 25, 0.12f, 30, 2.0f, 10.0f);
		Row(5, "89442", "MG809", "SG_E_mg809", 1500, 36265, 27138, 15, 8421, 7134, 4, 32, 0.12f, 26, 0.1f, 40, 2.2f, 12.0f);
		Row(6, "89437563", "OMEGA", "SG_F_omega", 2000, 36765, 28638, 20, 8456, 7149, 5, 36, 0.1f, 28, 0.1f, 40, 2.2f, 13.0f);
		// SUBRAILGUN has lvl_unlock 100, the gold-only mark. PHOENIX, ROCKET, CHAINSAW and the
		// eleventh armor, helmet and shoes carry it too.
		Row(7, "13863734", "SUBRAILGUN", "SG_G_subrailgun", 3000, 37765, 31638, 30, 8526, 7179, 100, 45, 0.08f, 32, 0.08f, 50, 2.0f, 14.0f);
		Row(8, "9784338", "RIFLE", "LG_A_rifle", 2500, 37265, 30138, 25, 8491, 7164, 6, 40, 0.08f, 40, 0.15f, 30, 2.5f, 18.0f);
		Row(9, "784376236", "SHOTGUN", "LG_B_shotgun", 2800, 37565, 31038, 28, 8512, 7173, 7, 70, 0.3f, 15, 0.9f, 8, 3.0f, 20.0f);
		Row(10, "2305986", "S12 HAWK", "LG_C_sniper", 3200, 37965, 32238, 32, 8540, 7185, 8, 90, 0.05f, 60, 1.2f, 5, 3.0f, 22.0f);
		Row(11, "973263", "BURST", "LG_D_burst", 3600, 38365, 33438, 36, 8568, 7197, 9, 45, 0.08f, 42, 0.12f, 36, 2.5f, 20.0f);
		Row(12, "883156", "MK57", "LG_E_mk57", 4000, 38765, 34638, 40, 8596, 7209, 10, 50, 0.07f, 44, 0.1f, 40, 2.5f, 21.0f);
		Row(13, "684367754", "SNIPER 50", "LG_F_sniper50", 4500, 39265, 36138, 45, 8631, 7224, 11, 100, 0.05f, 60, 1.5f, 5, 3.5f, 25.0f);
		Row(14, "54672", "ENERGY", "LG_G_energy", 5000, 39765, 37638, 50, 8666, 7239, 12, 55, 0.06f, 46, 0.1f, 45, 2.5f, 22.0f);
		Row(15, "53135436", "PHOENIX", "LG_H_phoenix", 6000, 40765, 40638, 60, 8736, 7269, 100, 60, 0.06f, 48, 0.09f, 50, 2.5f, 23.0f);
		Row(16, "789964", "BULL RUSH", "HG_A_autoshotgun", 5500, 40265, 39138, 55, 8701, 7254, 13, 80, 0.25f, 16, 0.4f, 12, 3.5f, 30.0f);
		Row(17, "4768906", "M10", "HG_B_m10", 6000, 40765, 40638, 60, 8736, 7269, 14, 60, 0.1f, 40, 0.08f, 100, 4.0f, 32.0f);
		Row(18, "314297655", "CHAIN", "HG_C_chain", 6500, 41265, 42138, 65, 8771, 7284, 15, 62, 0.12f, 38, 0.06f, 150, 4.0f, 35.0f);
		Row(19, "272308974", "RAIL SNIPER", "HG_D_railsniper", 7000, 41765, 43638, 70, 8806, 7299, 16, 110, 0.05f, 60, 1.5f, 6, 3.5f, 30.0f);
		Row(20, "14865743", "CHAIN II", "HG_E_chain", 7500, 42265, 45138, 75, 8841, 7314, 17, 66, 0.12f, 38, 0.05f, 200, 4.0f, 38.0f);
		Row(21, "42348690", "GRENADE LAUNCHER", "HG_F_grenade", 8000, 42765, 46638, 80, 8876, 7329, 18, 100, 0.2f, 30, 1.0f, 6, 3.5f, 34.0f);
		// ROCKET: 9000 + 34765 = 43765 and (9000 + 7546) * 3 = 49638; its gold price of 90 gives
		// (90 + 1188) * 7 = 8946 and (90 + 2363) * 3 = 7359.
		Row(22, "62736354", "ROCKET", "HG_G_rocket", 9000, 43765, 49638, 90, 8946, 7359, 100, 120, 0.2f, 45, 1.5f, 4, 4.0f, 40.0f);
		// Melee rows start at 27; their accuracy, clip size and reload speed are 0.
		Row(27, "8923710", "KNIFE", "mel1", 100, 34865, 22938, 1, 8323, 7092, 1, 30, 0.0f, 2, 0.5f, 0, 0.0f, 3.0f);
		Row(28, "43569724", "MACHETE", "mel2", 400, 35165, 23838, 4, 8344, 7101, 2, 40, 0.0f, 3, 0.6f, 0, 0.0f, 5.0f);
		Row(29, "5408763", "CROWBAR", "mel3", 800, 35565, 25038, 8, 8372, 7113, 4, 45, 0.0f, 3, 0.7f, 0, 0.0f, 6.0f);
		Row(30, "984516", "Axe", "mel4", 1200, 35965, 26238, 12, 8400, 7125, 6, 60, 0.0f, 3, 0.9f, 0, 0.0f, 8.0f);
		Row(31, "2539475", "KATANA", "mel5", 2000, 36765, 28638, 20, 8456, 7149, 8, 70, 0.0f, 4, 0.6f, 0, 0.0f, 7.0f);
		Row(32, "1876456", "SLEDGEHAMMER", "mel6", 3000, 37765, 31638, 30, 8526, 7179, 10, 90, 0.0f, 3, 1.2f, 0, 0.0f, 12.0f);
		Row(33, "78943163", "CHAINSAW", "mel7", 5000, 39765, 37638, 50, 8666, 7239, 100, 100, 0.0f, 3, 0.3f, 0, 0.0f, 15.0f);
		// Armor rows are 36-46; DUU_store_database_armor labels any index below 49 as armor.
		Row(36, "7645875", "ARMOR 1", "arm1", 300, 35065, 23538, 3, 8337, 7098, 1, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(37, "265768", "ARMOR 2", "arm2", 600, 35365, 24438, 6, 8358, 7107, 3, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(38, "6846437", "ARMOR 3", "arm3", 900, 35665, 25338, 9, 8379, 7116, 5, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(39, "89458", "ARMOR 4", "arm4", 1200, 35965, 26238, 12, 8400, 7125, 7, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(40, "24362754", "ARMOR 5", "arm5", 1500, 36265, 27138, 15, 8421, 7134, 9, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(41, "43218907", "ARMOR 6", "arm6", 1800, 36565, 28038, 18, 8442, 7143, 11, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(42, "1835781", "ARMOR 7", "arm7", 2100, 36865, 28938, 21, 8463, 7152, 13, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(43, "5464334", "ARMOR 8", "arm8", 2400, 37165, 29838, 24, 8484, 7161, 15, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(44, "16576854", "ARMOR 9", "arm9", 2700, 37465, 30738, 27, 8505, 7170, 17, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(45, "3645784", "ARMOR 10", "arm10", 3000, 37765, 31638, 30, 8526, 7179, 19, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(46, "51765343", "ARMOR 11", "arm11", 3300, 38065, 32538, 33, 8547, 7188, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		// Helmet rows 49-59 fall in the store's helmets range, 49 up to but not including 62.
		Row(49, "8097443", "HELMET 1", "hel1", 300, 35065, 23538, 3, 8337, 7098, 1, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(50, "135475", "HELMET 2", "hel2", 600, 35365, 24438, 6, 8358, 7107, 3, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(51, "3165423", "HELMET 3", "hel3", 900, 35665, 25338, 9, 8379, 7116, 5, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(52, "42657", "HELMET 4", "hel4", 1200, 35965, 26238, 12, 8400, 7125, 7, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(53, "5437365", "HELMET 5", "hel5", 1500, 36265, 27138, 15, 8421, 7134, 9, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(54, "452643", "HELMET 6", "hel6", 1800, 36565, 28038, 18, 8442, 7143, 11, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(55, "5472241", "HELMET 7", "hel7", 2100, 36865, 28938, 21, 8463, 7152, 13, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(56, "367424", "HELMET 8", "hel8", 2400, 37165, 29838, 24, 8484, 7161, 15, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(57, "528275", "HELMET 9", "hel9", 2700, 37465, 30738, 27, 8505, 7170, 17, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(58, "13890257", "HELMET 10", "hel10", 3000, 37765, 31638, 30, 8526, 7179, 19, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(59, "891574", "HELMET 11", "hel11", 3300, 38065, 32538, 33, 8547, 7188, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		// Shoe rows 62-72 fall in the store's shoes range, 62 up to but not including 73.
		Row(62, "32758934", "SHOES 1", "sho1", 300, 35065, 23538, 3, 8337, 7098, 1, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(63, "29073421", "SHOES 2", "sho2", 600, 35365, 24438, 6, 8358, 7107, 3, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(64, "9834243", "SHOES 3", "sho3", 900, 35665, 25338, 9, 8379, 7116, 5, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(65, "28097417", "SHOES 4", "sho4", 1200, 35965, 26238, 12, 8400, 7125, 7, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(66, "87534093", "SHOES 5", "sho5", 1500, 36265, 27138, 15, 8421, 7134, 9, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(67, "83490231", "SHOES 6", "sho6", 1800, 36565, 28038, 18, 8442, 7143, 11, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(68, "64538976", "SHOES 7", "sho7", 2100, 36865, 28938, 21, 8463, 7152, 13, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(69, "78436482", "SHOES 8", "sho8", 2400, 37165, 29838, 24, 8484, 7161, 15, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(70, "18923637", "SHOES 9", "sho9", 2700, 37465, 30738, 27, 8505, 7170, 17, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(71, "83497641", "SHOES 10", "sho10", 3000, 37765, 31638, 30, 8526, 7179, 19, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(72, "53476246", "SHOES 11", "sho11", 3300, 38065, 32538, 33, 8547, 7188, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		// NonStop has no cash price and a gold price of 100: (100 + 1188) * 7 = 9016 and (100 +
		// 2363) * 3 = 7389. From index 73 up, the armor panel's script labels a row equipment.
		Row(74, "67138496", "NONSTOP", "nonstop", 0, 0, 0, 100, 9016, 7389, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		// Equipment rows cost 2 gold, which gives the same 8330 and 7095 as HANDGUN's gold pair.
		Row(75, "23086752", "MED KIT", "medkit", 0, 0, 0, 2, 8330, 7095, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(76, "89435731", "AIRSTRIKE", "airstrike", 0, 0, 0, 2, 8330, 7095, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(77, "47289143", "GRENADE", "grenade", 0, 0, 0, 2, 8330, 7095, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(78, "65342732", "EQUIPMENT 6", "equip6", 0, 0, 0, 2, 8330, 7095, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(79, "19086533", "EQUIPMENT 7", "equip7", 0, 0, 0, 2, 8330, 7095, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(80, "52349786", "EQUIPMENT 8", "equip8", 0, 0, 0, 2, 8330, 7095, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(81, "98721563", "EQUIPMENT 9", "equip9", 0, 0, 0, 2, 8330, 7095, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(82, "46237865", "EQUIPMENT 10", "equip10", 0, 0, 0, 2, 8330, 7095, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		// Power-ups cost 4 gold: (4 + 1188) * 7 = 8344 and (4 + 2363) * 3 = 7101.
		Row(83, "25437336", "HEALTH BOOST", "health", 0, 0, 0, 4, 8344, 7101, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(84, "45387452", "EXPLOSION BOOST", "explosion", 0, 0, 0, 4, 8344, 7101, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(85, "82439670", "SPEED BOOST", "speed", 0, 0, 0, 4, 8344, 7101, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(86, "38967332", "FIRE RATE BOOST", "firerate", 0, 0, 0, 4, 8344, 7101, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(87, "32564714", "MONEY BOOST", "money_icon_B", 0, 0, 0, 4, 8344, 7101, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
		Row(88, "89461532", "XP BOOST", "xp", 0, 0, 0, 4, 8344, 7101, 100, 0, 0.0f, 0, 0.0f, 0, 0.0f, 0.0f);
	}

	/// <summary>
	/// Writes one index of all seventeen columns, so a second call for the same index would
	/// overwrite the first. The parameter order matches the column list in the constructor.
	/// </summary>
	static void Row(int i, string code, string item_name, string sprite_name, int cash, int cash_bin, int cash_aws, int gold, int gold_lux, int gold_na,
		int level, float item_damage, float item_accuracy, float item_range, float item_firerate, int item_clipsize, float item_reloadspeed, float item_weight)
	{
		hgc[i] = code;
		name[i] = item_name;
		sprite[i] = sprite_name;
		cashprice[i] = cash;
		// The encoded prices are stored as passed, not computed from the cash and gold arguments.
		// A changed price therefore needs its pair recomputed by hand.
		bin[i] = cash_bin;
		aws[i] = cash_aws;
		goldprice[i] = gold;
		lux[i] = gold_lux;
		na[i] = gold_na;
		lvl_unlock[i] = level;
		damage[i] = item_damage;
		accuracy[i] = item_accuracy;
		range[i] = item_range;
		firerate[i] = item_firerate;
		clipsize[i] = item_clipsize;
		reloadspeed[i] = item_reloadspeed;
		weight[i] = item_weight;
	}
}
