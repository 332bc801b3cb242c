/*
 * Overwrites the stored live and real times in ElementReferenceSpectra for a fixed set of
 * instrument configurations, as a FluentMigrator migration. Eight static dictionaries map atomic
 * numbers to a TimeInfo pair of doubles. The updateData list ties each dictionary to one SEM
 * model, one X-ray detector model and one beam voltage. When the migration runs, Up walks every
 * configuration and every atomic number in its dictionary, and for each one it issues a
 * parameterized UPDATE through the connection and transaction that FluentMigrator passes in. The
 * statement only updates rows and never inserts them, so a configuration or element with no stored
 * row is passed over without error.
 */
using System.Collections.Generic;
using System.Data;
using FluentMigrator;
using Welteren.Utils.Common.System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations {
	/// <summary>
	/// The Migration attribute registers the class with FluentMigrator under this version number.
	/// The runner orders migrations by this number and applies Up only to versions it has not yet
	/// recorded as applied. If the number changes, the runner treats the class as a new migration
	/// that has not been applied.
	/// </summary>
	[Migration(201602161450)]
	public class SetElementalReferenceLiveTime : MeltetraMigration {
		#region Properties (8) 

		/// <summary>
		/// Times for the "Mobile SEM" with the "XFlash 5030" detector at 15.0, as wired in
		/// updateData. Each key is an atomic number and goes to the AtomicNumber filter, and each
		/// value supplies both LiveTime and RealTime. For example, key 26 makes Up set LiveTime
		/// 22.2744 and RealTime 26.646909 on the row with AtomicNumber 26 in this configuration.
		/// Keys run from 6 to 92 with gaps, and an atomic number missing here leaves its row
		/// unchanged. A repeated key would make the collection initializer's Add throw while the
		/// static fields are built, so the class could not be loaded.
		/// </summary>
		static readonly Dictionary<int, TimeInfo> Quadenex15kV5030 = new Dictionary<int, TimeInfo> {
			{  6, new TimeInfo { LiveTime = 56.65, RealTime = 65.00 } },
			{  8, new TimeInfo { LiveTime = 23.80, RealTime = 28.90 } },
			{  9, new TimeInfo { LiveTime = 17.60, RealTime = 20.80 } },
			{ 11, new TimeInfo { LiveTime = 10.50, RealTime = 13.30 } },
			{ 12, new TimeInfo { LiveTime = 14.2115, RealTime = 18.558573 } },
			{ 13, new TimeInfo { LiveTime = 11.6689, RealTime = 16.003688 } },
			{ 14, new TimeInfo { LiveTime = 12.3869, RealTime = 16.723415 } },
			{ 15, new TimeInfo { LiveTime = 13.642, RealTime = 28.807765 } },
			{ 16, new TimeInfo { LiveTime = 14.6749, RealTime = 23.69487 } },
			{ 17, new TimeInfo { LiveTime = 15.6517, RealTime = 19.599177 } },
			{ 19, new TimeInfo { LiveTime = 17.6582, RealTime = 27.065505 } },
			{ 20, new TimeInfo { LiveTime = 18.5678, RealTime = 36.200319 } },
			{ 21, new TimeInfo { LiveTime = 18.9859, RealTime = 23.346028 } },
			{ 22, new TimeInfo { LiveTime = 19.6394, RealTime = 23.9976 } },
			{ 23, new TimeInfo { LiveTime = 20.5731, RealTime = 24.938104 } },
			{ 24, new TimeInfo { LiveTime = 21.0676, RealTime = 25.435221 } },
			{ 25, new TimeInfo { LiveTime = 22.6311, RealTime = 27.004451 } },
			{ 26, new TimeInfo { LiveTime = 22.2744, RealTime = 26.646909 } },
			{ 27, new TimeInfo { LiveTime = 20.3019, RealTime = 24.674958 } },
			{ 28, new TimeInfo { LiveTime = 19.0037, RealTime = 23.374286 } },
			{ 29, new TimeInfo { LiveTime = 15.836, RealTime = 20.195911 } },
			{ 30, new TimeInfo { LiveTime = 14.1313, RealTime = 18.480944 } },
			{ 31, new TimeInfo { LiveTime = 13.342, RealTime = 19.56021 } },
			{ 32, new TimeInfo { LiveTime = 13.2234, RealTime = 17.565649 } },
			{ 33, new TimeInfo { LiveTime = 19.0293, RealTime = 22.391113 } },
			{ 34, new TimeInfo { LiveTime = 12.8445, RealTime = 17.185508 } },
			{ 35, new TimeInfo { LiveTime = 12.851451, RealTime = 21.286834 } },
			{ 38, new TimeInfo { LiveTime = 12.9839, RealTime = 25.427434 } },
			{ 39, new TimeInfo { LiveTime = 13.1473, RealTime = 23.433195 } },
			{ 40, new TimeInfo { LiveTime = 13.093, RealTime = 18.18333 } },
			{ 41, new TimeInfo { LiveTime = 13.5529, RealTime = 18.076951 } },
			{ 42, new TimeInfo { LiveTime = 13.7756, RealTime = 18.12089 } },
			{ 44, new TimeInfo { LiveTime = 14.0929, RealTime = 18.225762 } },
			{ 45, new TimeInfo { LiveTime = 14.4844, RealTime = 18.34354 } },
			{ 46, new TimeInfo { LiveTime = 14.8706, RealTime = 18.878593 } },
			{ 47, new TimeInfo { LiveTime = 14.5701, RealTime = 19.775584 } },
			{ 48, new TimeInfo { LiveTime = 15.2666, RealTime = 19.572119 } },
			{ 49, new TimeInfo { LiveTime = 15.5461, RealTime = 19.896926 } },
			{ 50, new TimeInfo { LiveTime = 15.4379, RealTime = 19.787767 } },
			{ 51, new TimeInfo { LiveTime = 15.7637, RealTime = 20.113813 } },
			{ 52, new TimeInfo { LiveTime = 16.0841, RealTime = 20.242619 } },
			{ 53, new TimeInfo { LiveTime = 16.5268, RealTime = 20.416353 } },
			{ 55, new TimeInfo { LiveTime = 17.0749, RealTime = 25.772994 } },
			{ 56, new TimeInfo { LiveTime = 17.306, RealTime = 24.877836 } },
			{ 57, new TimeInfo { LiveTime = 17.4999, RealTime = 24.791946 } },
			{ 58, new TimeInfo { LiveTime = 17.6504, RealTime = 25.238255 } },
			{ 59, new TimeInfo { LiveTime = 17.7599, RealTime = 23.102242 } },
			{ 60, new TimeInfo { LiveTime = 17.8023, RealTime = 24.672433 } },
			{ 62, new TimeInfo { LiveTime = 17.6691, RealTime = 24.308776 } },
			{ 63, new TimeInfo { LiveTime = 17.4913, RealTime = 24.899861 } },
			{ 64, new TimeInfo { LiveTime = 17.2135, RealTime = 25.926366 } },
			{ 65, new TimeInfo { LiveTime = 16.8566, RealTime = 32.318773 } },
			{ 66, new TimeInfo { LiveTime = 16.4313, RealTime = 24.488245 } },
			{ 67, new TimeInfo { LiveTime = 15.9512, RealTime = 21.997576 } },
			{ 68, new TimeInfo { LiveTime = 15.4311, RealTime = 26.224511 } },
			{ 69, new TimeInfo { LiveTime = 14.8371, RealTime = 22.165376 } },
			{ 70, new TimeInfo { LiveTime = 14.2357, RealTime = 22.052875 } },
			{ 71, new TimeInfo { LiveTime = 13.6472, RealTime = 21.011422 } },
			{ 72, new TimeInfo { LiveTime = 12.645, RealTime = 16.984286 } },
			{ 73, new TimeInfo { LiveTime = 12.5057, RealTime = 16.843869 } },
			{ 74, new TimeInfo { LiveTime = 12.3906, RealTime = 16.728118 } },
			{ 75, new TimeInfo { LiveTime = 13.0118, RealTime = 16.813772 } },
			{ 76, new TimeInfo { LiveTime = 13.3811, RealTime = 17.044327 } },
			{ 77, new TimeInfo { LiveTime = 12.3832, RealTime = 16.720024 } },
			{ 78, new TimeInfo { LiveTime = 12.5025, RealTime = 16.84099 } },
			{ 79, new TimeInfo { LiveTime = 12.5602, RealTime = 16.89842} },
			{ 80, new TimeInfo { LiveTime = 12.5252, RealTime = 20.539806 } },
			{ 81, new TimeInfo { LiveTime = 13.5547, RealTime = 18.86001 } },
			{ 82, new TimeInfo { LiveTime = 12.9056, RealTime = 17.247562 } },
			{ 83, new TimeInfo { LiveTime = 12.9596, RealTime = 17.300176 } },
			{ 90, new TimeInfo { LiveTime = 13.4098, RealTime = 17.756289 } },
			{ 92, new TimeInfo { LiveTime = 13.3665, RealTime = 17.713072 } },
		};


		/// <summary>
		/// Times for "Quanta FEG" with "XFlash 5030" at 15.0. This is the only table with an entry
		/// for key 7, so it is the only configuration whose atomic-number-7 row this migration
		/// updates. For example, key 12 sends LiveTime 19.442898 and RealTime 23.805632 to the row
		/// with AtomicNumber 12, SEM model "Quanta FEG", detector "XFlash 5030" and beam voltage
		/// 15.0.
		/// </summary>
		static readonly Dictionary<int, TimeInfo> Quanta15kV5030 = new Dictionary<int, TimeInfo> {
			{  6, new TimeInfo { LiveTime = 47.641201, RealTime = 52.040704 } },
			{  7, new TimeInfo { LiveTime = 152.846680, RealTime = 157.241096 } },
			{  8, new TimeInfo { LiveTime = 27.504635, RealTime = 36.138878 } },
			{  9, new TimeInfo { LiveTime = 37.774692, RealTime = 42.157676 } },
			{ 11, new TimeInfo { LiveTime = 15.789316, RealTime = 26.597668} },
			{ 12, new TimeInfo { LiveTime = 19.442898, RealTime = 23.805632 } },
			{ 13, new TimeInfo { LiveTime = 17.165145, RealTime = 21.51903 } },
			{ 14, new TimeInfo { LiveTime = 18.27, RealTime = 61.340836 } },
			{ 15, new TimeInfo { LiveTime = 19.2068, RealTime = 48.285046 } },
			{ 16, new TimeInfo { LiveTime = 20.5031, RealTime = 30.710566} },
			{ 17, new TimeInfo { LiveTime = 21.8939, RealTime = 26.597668 } },
			{ 19, new TimeInfo { LiveTime = 25.3281, RealTime = 41.356596 } },
			{ 20, new TimeInfo { LiveTime = 27.1476, RealTime = 53.245814 } },
			{ 21, new TimeInfo { LiveTime = 28.6093, RealTime = 32.986638 } },
			{ 22, new TimeInfo { LiveTime = 30.101489, RealTime = 34.476658 } },
			{ 23, new TimeInfo { LiveTime = 30.986345, RealTime = 35.42643 } },
			{ 24, new TimeInfo { LiveTime = 31.916459, RealTime = 36.29567 } },
			{ 25, new TimeInfo { LiveTime = 32.811448, RealTime = 37.193794 } },
			{ 26, new TimeInfo { LiveTime = 32.178596, RealTime = 36.561178 } },
			{ 27, new TimeInfo { LiveTime = 30.662066, RealTime = 35.045122 } },
			{ 28, new TimeInfo { LiveTime = 31.9823, RealTime = 32.741094 } },
			{ 29, new TimeInfo { LiveTime = 23.445266, RealTime = 27.818298 } },
			{ 30, new TimeInfo { LiveTime = 21.015336, RealTime = 25.38062 } },
			{ 31, new TimeInfo { LiveTime = 20.7683, RealTime = 27.800708 } },
			{ 32, new TimeInfo { LiveTime = 20.156879, RealTime = 24.51935 } },
			{ 33, new TimeInfo { LiveTime = 7.52637, RealTime = 31.06559 } },
			{ 34, new TimeInfo { LiveTime = 19.206218, RealTime = 23.566542 } },
			{ 35, new TimeInfo { LiveTime = 22.8298, RealTime = 28.553038 } },
			{ 38, new TimeInfo { LiveTime = 20.3052, RealTime = 40.909664 } },
			{ 39, new TimeInfo { LiveTime = 20.2713, RealTime = 34.00081 } },
			{ 40, new TimeInfo { LiveTime = 20.2246, RealTime = 25.09136 } },
			{ 41, new TimeInfo { LiveTime = 20.4728, RealTime = 25.06133 } },
			{ 42, new TimeInfo { LiveTime = 20.731214, RealTime = 25.094838 } },
			{ 44, new TimeInfo { LiveTime = 20.059, RealTime = 25.279858 } },
			{ 45, new TimeInfo { LiveTime = 20.5325, RealTime = 25.386712 } },
			{ 46, new TimeInfo { LiveTime = 20.9938, RealTime = 26.103748 } },
			{ 47, new TimeInfo { LiveTime = 22.339678, RealTime = 26.707578 } },
			{ 48, new TimeInfo { LiveTime = 21.8824, RealTime = 27.236856 } },
			{ 49, new TimeInfo { LiveTime = 22.8288, RealTime = 28.101332 } },
			{ 50, new TimeInfo { LiveTime = 22.5535, RealTime = 27.68803 } },
			{ 51, new TimeInfo { LiveTime = 22.9693, RealTime = 28.075616 } },
			{ 52, new TimeInfo { LiveTime = 23.2919, RealTime = 28.41422 } },
			{ 53, new TimeInfo { LiveTime = 24.0782, RealTime = 28.81381 } },
			{ 55, new TimeInfo { LiveTime = 25.1053, RealTime = 37.360526 } },
			{ 56, new TimeInfo { LiveTime = 25.5697, RealTime = 35.699236 } },
			{ 57, new TimeInfo { LiveTime = 25.9797, RealTime = 46.246848 } },
			{ 58, new TimeInfo { LiveTime = 26.3198, RealTime = 37.073002 } },
			{ 59, new TimeInfo { LiveTime = 26.5981, RealTime = 34.504858 } },
			{ 60, new TimeInfo { LiveTime = 26.7562, RealTime = 34.567906 } },
			{ 62, new TimeInfo { LiveTime = 26.6723, RealTime = 35.748778 } },
			{ 63, new TimeInfo { LiveTime = 26.4261, RealTime = 36.325096 } },
			{ 64, new TimeInfo { LiveTime = 26.0081, RealTime = 35.572776 } },
			{ 65, new TimeInfo { LiveTime = 25.4541, RealTime = 36.852742 } },
			{ 66, new TimeInfo { LiveTime = 24.7891, RealTime = 36.179052 } },
			{ 67, new TimeInfo { LiveTime = 24.042, RealTime = 34.834602 } },
			{ 68, new TimeInfo { LiveTime = 23.1701, RealTime = 38.250188 } },
			{ 69, new TimeInfo { LiveTime = 22.3513, RealTime = 29.5922 } },
			{ 70, new TimeInfo { LiveTime = 21.4707, RealTime = 32.270614 } },
			{ 71, new TimeInfo { LiveTime = 20.6345, RealTime = 29.992204 } },
			{ 72, new TimeInfo { LiveTime = 19.010354, RealTime = 23.369158 } },
			{ 73, new TimeInfo { LiveTime = 18.721053, RealTime = 23.078844 } },
			{ 74, new TimeInfo { LiveTime = 18.545556, RealTime = 22.904208 } },
			{ 75, new TimeInfo { LiveTime = 21.5571, RealTime = 22.935076 } },
			{ 76, new TimeInfo { LiveTime = 21.6346, RealTime = 23.155874 } },
			{ 77, new TimeInfo { LiveTime = 18.43084, RealTime = 22.787724 } },
			{ 78, new TimeInfo { LiveTime = 18.577184, RealTime = 22.935718 } },
			{ 79, new TimeInfo { LiveTime = 18.777667, RealTime = 23.136336} },
			{ 80, new TimeInfo { LiveTime = 19.739, RealTime = 28.12376 } },
			{ 81, new TimeInfo { LiveTime = 18.3323, RealTime = 26.381412 } },
			{ 82, new TimeInfo { LiveTime = 19.232027, RealTime = 23.592652 } },
			{ 83, new TimeInfo { LiveTime = 19.355726, RealTime = 23.715522 } },
			{ 90, new TimeInfo { LiveTime = 19.635565, RealTime = 23.99876 } },
			{ 92, new TimeInfo { LiveTime = 19.947777, RealTime = 24.303108 } },
		};


		/// <summary>
		/// Times for "Quanta FEG" at 15.0 with the detector string "XFlash 6 Series". The field
		/// name ends in 6030, but the UPDATE matches only the string that updateData pairs with
		/// this table, so renaming the field changes nothing in the database. For example, key 29
		/// writes LiveTime 13.9055 and RealTime 17.901884.
		/// </summary>
		static readonly Dictionary<int, TimeInfo> Quanta15kV6030 = new Dictionary<int, TimeInfo> {
			{  6, new TimeInfo { LiveTime = 54.385836, RealTime = 28.280954 } },
			{  8, new TimeInfo { LiveTime = 15.289857, RealTime = 21.986008 } },
			{  9, new TimeInfo { LiveTime = 14.812673, RealTime = 25.958666 } },
			{ 11, new TimeInfo { LiveTime = 9.959455, RealTime = 17.556576 } },
			{ 12, new TimeInfo { LiveTime = 9.378866, RealTime = 15.339142 } },
			{ 13, new TimeInfo { LiveTime = 10.6247, RealTime = 14.664148} },
			{ 14, new TimeInfo { LiveTime = 11.253, RealTime = 15.285662 } },
			{ 15, new TimeInfo { LiveTime = 12.0822, RealTime = 26.696836 } },
			{ 16, new TimeInfo { LiveTime = 12.9061, RealTime = 19.684658 } },
			{ 17, new TimeInfo { LiveTime = 13.7106, RealTime = 17.556576} },
			{ 19, new TimeInfo { LiveTime = 15.4224, RealTime = 21.765584 } },
			{ 20, new TimeInfo { LiveTime = 16.2028, RealTime = 32.028894 } },
			{ 21, new TimeInfo { LiveTime = 16.6337, RealTime = 20.693002 } },
			{ 22, new TimeInfo { LiveTime = 17.3451, RealTime = 21.387154 } },
			{ 23, new TimeInfo { LiveTime = 17.6779, RealTime = 21.739412} },
			{ 24, new TimeInfo { LiveTime = 18.2256, RealTime = 22.279576 } },
			{ 25, new TimeInfo { LiveTime = 18.822, RealTime = 22.879816 } },
			{ 26, new TimeInfo { LiveTime = 19.860484, RealTime = 22.620084 } },
			{ 27, new TimeInfo { LiveTime = 17.8038, RealTime = 21.869054 } },
			{ 28, new TimeInfo { LiveTime = 16.7859, RealTime = 20.840244} },
			{ 29, new TimeInfo { LiveTime = 13.9055, RealTime = 17.901884 } },
			{ 30, new TimeInfo { LiveTime = 12.6795, RealTime = 16.684342 } },
			{ 31, new TimeInfo { LiveTime = 13.9098, RealTime = 17.95657 } },
			{ 32, new TimeInfo { LiveTime = 12.1816, RealTime = 16.195186} },
			{ 33, new TimeInfo { LiveTime = 8.864, RealTime = 19.72318 } },
			{ 34, new TimeInfo { LiveTime = 11.7525, RealTime = 15.75492 } },
			{ 35, new TimeInfo { LiveTime = 10.397136, RealTime = 18.022924 } },
			{ 38, new TimeInfo { LiveTime = 10.5747, RealTime = 24.479966 } },
			{ 39, new TimeInfo { LiveTime = 10.9139, RealTime = 21.395546 } },
			{ 40, new TimeInfo { LiveTime = 10.9158, RealTime = 16.417512 } },
			{ 41, new TimeInfo { LiveTime = 11.4257, RealTime = 16.43095} },
			{ 42, new TimeInfo { LiveTime = 11.9759, RealTime = 16.432164 } },
			{ 44, new TimeInfo { LiveTime = 12.936, RealTime = 16.531966 } },
			{ 45, new TimeInfo { LiveTime = 13.4649, RealTime = 16.671534 } },
			{ 46, new TimeInfo { LiveTime = 13.6674, RealTime = 17.07769 } },
			{ 47, new TimeInfo { LiveTime = 13.1147, RealTime = 17.5088 } },
			{ 48, new TimeInfo { LiveTime = 13.3819, RealTime = 17.683768 } },
			{ 49, new TimeInfo { LiveTime = 14.1085, RealTime = 18.89823 } },
			{ 50, new TimeInfo { LiveTime = 13.8004, RealTime = 17.912664 } },
			{ 51, new TimeInfo { LiveTime = 13.9311, RealTime = 18.098114} },
			{ 52, new TimeInfo { LiveTime = 14.0429, RealTime = 18.236334 } },
			{ 53, new TimeInfo { LiveTime = 14.3357, RealTime = 18.590164} },
			{ 55, new TimeInfo { LiveTime = 14.2599, RealTime = 22.78374 } },
			{ 56, new TimeInfo { LiveTime = 14.1534, RealTime = 22.005118} },
			{ 57, new TimeInfo { LiveTime = 13.992, RealTime = 21.690948 } },
			{ 58, new TimeInfo { LiveTime = 13.816, RealTime = 22.696538 } },
			{ 59, new TimeInfo { LiveTime = 13.5955, RealTime = 26.520884} },
			{ 60, new TimeInfo { LiveTime = 13.3577, RealTime = 22.338078 } },
			{ 62, new TimeInfo { LiveTime = 12.8634, RealTime = 21.315312 } },
			{ 63, new TimeInfo { LiveTime = 12.6204, RealTime = 22.22294} },
			{ 64, new TimeInfo { LiveTime = 12.3647, RealTime = 22.200832 } },
			{ 65, new TimeInfo { LiveTime = 12.1261, RealTime = 22.101208 } },
			{ 66, new TimeInfo { LiveTime = 11.9081, RealTime = 22.02428} },
			{ 67, new TimeInfo { LiveTime = 11.7131, RealTime = 20.605578 } },
			{ 68, new TimeInfo { LiveTime = 11.5421, RealTime = 21.64444} },
			{ 69, new TimeInfo { LiveTime = 11.383, RealTime = 18.9714} },
			{ 70, new TimeInfo { LiveTime = 11.2513, RealTime = 18.81496} },
			{ 71, new TimeInfo { LiveTime = 11.1448, RealTime = 19.012946} },
			{ 72, new TimeInfo { LiveTime = 10.622685, RealTime = 15.59079} },
			{ 73, new TimeInfo { LiveTime = 11.4198, RealTime = 15.44131} },
			{ 74, new TimeInfo { LiveTime = 11.3473, RealTime = 15.362496} },
			{ 75, new TimeInfo { LiveTime = 12.4389, RealTime = 15.346446} },
			{ 76, new TimeInfo { LiveTime = 12.9753, RealTime = 15.52598} },
			{ 77, new TimeInfo { LiveTime = 11.3465, RealTime = 15.346164} },
			{ 78, new TimeInfo { LiveTime = 11.3809, RealTime = 15.457324} },
			{ 79, new TimeInfo { LiveTime = 11.4782, RealTime = 15.578322} },
			{ 80, new TimeInfo { LiveTime = 11.1915, RealTime = 17.782736} },
			{ 81, new TimeInfo { LiveTime = 11.2266, RealTime = 17.170042} },
			{ 82, new TimeInfo { LiveTime = 11.7415, RealTime = 15.68485} },
			{ 83, new TimeInfo { LiveTime = 11.78, RealTime = 15.727808} },
			{ 90, new TimeInfo { LiveTime = 11.6159, RealTime = 15.717106} },
			{ 92, new TimeInfo { LiveTime = 11.6947, RealTime = 15.912984} },
		};


		/// <summary>
		/// Times for "Mobile SEM" with "XFlash 5030" at 20.0. The entries reach only rows whose
		/// SystemConfig_BeamVoltageKeV equals 20.0, so the 15.0 table for the same SEM and detector
		/// leaves these rows alone. For example, key 14 sets LiveTime 8.793061 and RealTime
		/// 12.76544.
		/// </summary>
		static readonly Dictionary<int, TimeInfo> Quadenex20kV5030 = new Dictionary<int, TimeInfo> {
			{  6, new TimeInfo { LiveTime = 10.745906, RealTime = 14.517672 } },
			{  8, new TimeInfo { LiveTime = 22.975349, RealTime =27.331276 } },
			{  9, new TimeInfo { LiveTime = 26.691002, RealTime = 31.048706 } },
			{ 11, new TimeInfo { LiveTime = 23.900622, RealTime = 28.25591 } },
			{ 12, new TimeInfo { LiveTime = 8.167919, RealTime = 12.108282 } },
			{ 13, new TimeInfo { LiveTime = 9.13008, RealTime = 13.029166 } },
			{ 14, new TimeInfo { LiveTime = 8.793061, RealTime = 12.76544} },
			{ 15, new TimeInfo { LiveTime = 8.45916, RealTime = 12.213622 } },
			{ 16, new TimeInfo { LiveTime = 8.25242, RealTime = 24.234536 } },
			{ 17, new TimeInfo { LiveTime = 8.10346, RealTime = 31.03604 } },
			{ 19, new TimeInfo { LiveTime = 7.85916, RealTime = 22.328256 } },
			{ 20, new TimeInfo { LiveTime = 7.74001, RealTime = 32.23725 } },
			{ 21, new TimeInfo { LiveTime = 7.472943, RealTime = 11.673304 } },
			{ 22, new TimeInfo { LiveTime = 7.369855, RealTime = 11.58336 } },
			{ 23, new TimeInfo { LiveTime = 7.265783, RealTime = 11.492326 } },
			{ 24, new TimeInfo { LiveTime = 7.217805, RealTime = 11.432466 } },
			{ 25, new TimeInfo { LiveTime = 7.159184, RealTime = 11.390366 } },
			{ 26, new TimeInfo { LiveTime = 7.016954, RealTime = 11.260052 } },
			{ 27, new TimeInfo { LiveTime = 6.883243, RealTime = 11.128412 } },
			{ 28, new TimeInfo { LiveTime = 7.32504, RealTime = 11.14452 } },
			{ 29, new TimeInfo { LiveTime = 6.912879, RealTime = 11.086958 } },
			{ 30, new TimeInfo { LiveTime = 7.351192, RealTime = 11.53495 } },
			{ 31, new TimeInfo { LiveTime = 8.50547, RealTime = 23.00445 } },
			{ 32, new TimeInfo { LiveTime = 7.712107, RealTime = 11.872818 } },
			{ 33, new TimeInfo { LiveTime = 4.75139, RealTime = 25.421526 } },
			{ 34, new TimeInfo { LiveTime = 8.018494, RealTime = 12.159916 } },
			{ 35, new TimeInfo { LiveTime = 29.6696, RealTime = 34.592564 } },
			{ 38, new TimeInfo { LiveTime = 7.19969, RealTime = 11.896908 } },
			{ 39, new TimeInfo { LiveTime = 7.29758, RealTime = 16.35356 } },
			{ 40, new TimeInfo { LiveTime = 7.32674, RealTime = 11.869616 } },
			{ 41, new TimeInfo { LiveTime = 7.4343, RealTime = 11.869562 } },
			{ 42, new TimeInfo { LiveTime = 7.674957, RealTime = 11.859704 } },
			{ 44, new TimeInfo { LiveTime = 7.44126, RealTime = 11.809806} },
			{ 45, new TimeInfo { LiveTime = 7.62498, RealTime = 11.839054 } },
			{ 46, new TimeInfo { LiveTime = 7.66543, RealTime = 11.878218 } },
			{ 47, new TimeInfo { LiveTime = 7.64184, RealTime = 11.870324 } },
			{ 48, new TimeInfo { LiveTime = 7.75363, RealTime = 11.827638 } },
			{ 49, new TimeInfo { LiveTime = 7.56287, RealTime = 11.784372} },
			{ 50, new TimeInfo { LiveTime = 7.495864, RealTime = 11.755622 } },
			{ 51, new TimeInfo { LiveTime = 7.446986, RealTime = 11.72454 } },
			{ 52, new TimeInfo { LiveTime = 7.401068, RealTime = 11.678592 } },
			{ 53, new TimeInfo { LiveTime = 7.34653, RealTime = 14.17647} },
			{ 55, new TimeInfo { LiveTime = 7.16638, RealTime = 31.386054} },
			{ 56, new TimeInfo { LiveTime = 7.07298, RealTime = 22.532806 } },
			{ 57, new TimeInfo { LiveTime = 6.98113, RealTime = 11.5111 } },
			{ 58, new TimeInfo { LiveTime = 6.89369, RealTime = 11.481248} },
			{ 59, new TimeInfo { LiveTime = 6.8051, RealTime = 15.802082 } },
			{ 60, new TimeInfo { LiveTime = 6.72906, RealTime = 11.971616} },
			{ 62, new TimeInfo { LiveTime = 6.62855, RealTime = 11.590116 } },
			{ 63, new TimeInfo { LiveTime = 6.60978, RealTime = 11.573608 } },
			{ 64, new TimeInfo { LiveTime = 6.61885, RealTime = 11.618776} },
			{ 65, new TimeInfo { LiveTime = 6.65994, RealTime = 11.609018} },
			{ 66, new TimeInfo { LiveTime = 6.73504, RealTime = 11.606488 } },
			{ 67, new TimeInfo { LiveTime = 6.84469, RealTime = 17.818492 } },
			{ 68, new TimeInfo { LiveTime = 6.98766, RealTime = 11.64785} },
			{ 69, new TimeInfo { LiveTime = 7.17867, RealTime = 12.107164 } },
			{ 70, new TimeInfo { LiveTime = 7.4005, RealTime = 11.525924 } },
			{ 71, new TimeInfo { LiveTime = 7.64469, RealTime = 11.44038 } },
			{ 72, new TimeInfo { LiveTime = 8.294271, RealTime = 12.52538 } },
			{ 73, new TimeInfo { LiveTime = 8.337532, RealTime = 12.565018 } },
			{ 74, new TimeInfo { LiveTime = 8.402376, RealTime = 12.629774 } },
			{ 75, new TimeInfo { LiveTime = 9.33025, RealTime = 12.594712 } },
			{ 76, new TimeInfo { LiveTime = 9.7559, RealTime = 12.453694 } },
			{ 77, new TimeInfo { LiveTime = 8.367422, RealTime = 12.594622 } },
			{ 78, new TimeInfo { LiveTime = 8.360459, RealTime = 12.57959} },
			{ 79, new TimeInfo { LiveTime = 8.330127, RealTime = 12.546432 } },
			{ 80, new TimeInfo { LiveTime = 8.46843, RealTime = 11.67712} },
			{ 81, new TimeInfo { LiveTime = 9.17661, RealTime = 11.840046 } },
			{ 82, new TimeInfo { LiveTime = 8.14507, RealTime = 12.37594} },
			{ 83, new TimeInfo { LiveTime = 8.190237, RealTime = 12.420354 } },
			{ 90, new TimeInfo { LiveTime = 7.597272, RealTime = 11.875164} },
			{ 92, new TimeInfo { LiveTime = 7.615917, RealTime = 11.897474 } },
		};


		/// <summary>
		/// Key 6 here has a real time of 14.517672, the same figure as key 6 in Quadenex20kV5030.
		/// Each table is written only to its own configuration's rows, so equal figures across
		/// tables do not link those rows.
		/// </summary>
		static readonly Dictionary<int, TimeInfo> Quanta20kV5030 = new Dictionary<int, TimeInfo> {
			{  6, new TimeInfo { LiveTime = 112.470204 , RealTime = 14.517672 } },
			{  8, new TimeInfo { LiveTime = 43.282572, RealTime = 60.011526 } },
			{  9, new TimeInfo { LiveTime = 33.760051, RealTime = 61.36439} },
			{ 11, new TimeInfo { LiveTime = 27.80672, RealTime =48.837684} },
			{ 12, new TimeInfo { LiveTime = 27.591316, RealTime = 35.205548 } },
			{ 13, new TimeInfo { LiveTime = 26.779, RealTime = 31.284972} },
			{ 14, new TimeInfo { LiveTime = 28.0134, RealTime = 32.531338 } },
			{ 15, new TimeInfo { LiveTime = 28.7012, RealTime = 73.90213} },
			{ 16, new TimeInfo { LiveTime = 30.0579, RealTime = 43.716104 } },
			{ 17, new TimeInfo { LiveTime = 31.5345, RealTime = 48.837684} },
			{ 19, new TimeInfo { LiveTime = 35.2505, RealTime = 69.407054 } },
			{ 20, new TimeInfo { LiveTime = 37.2715, RealTime = 80.958867 } },
			{ 21, new TimeInfo { LiveTime = 38.3239, RealTime = 43.261414 } },
			{ 22, new TimeInfo { LiveTime = 40.6343, RealTime = 45.096582 } },
			{ 23, new TimeInfo { LiveTime = 42.1789, RealTime = 46.828476 } },
			{ 24, new TimeInfo { LiveTime = 43.5495, RealTime = 48.354862 } },
			{ 25, new TimeInfo { LiveTime = 45.2739, RealTime = 50.243532 } },
			{ 26, new TimeInfo { LiveTime = 45.4746, RealTime = 50.284718 } },
			{ 27, new TimeInfo { LiveTime = 44.7309, RealTime = 49.572228 } },
			{ 28, new TimeInfo { LiveTime = 46.1027, RealTime = 48.549836 } },
			{ 29, new TimeInfo { LiveTime = 37.3343, RealTime = 42.154304 } },
			{ 30, new TimeInfo { LiveTime = 33.7911, RealTime = 38.576166 } },
			{ 31, new TimeInfo { LiveTime = 36.6544, RealTime = 43.098302 } },
			{ 32, new TimeInfo { LiveTime = 32.6339, RealTime = 37.300106 } },
			{ 33, new TimeInfo { LiveTime = 24.4848, RealTime = 48.029242 } },
			{ 34, new TimeInfo { LiveTime = 30.7491, RealTime = 35.373594 } },
			{ 35, new TimeInfo { LiveTime = 37.8073, RealTime = 42.772176 } },
			{ 38, new TimeInfo { LiveTime = 31.4036, RealTime = 68.199356 } },
			{ 39, new TimeInfo { LiveTime = 31.58, RealTime = 55.011508 } },
			{ 40, new TimeInfo { LiveTime = 31.6424, RealTime = 37.648508 } },
			{ 41, new TimeInfo { LiveTime = 31.9533, RealTime = 37.566302 } },
			{ 42, new TimeInfo { LiveTime = 32.8028, RealTime = 37.78101 } },
			{ 44, new TimeInfo { LiveTime = 31.5184, RealTime = 37.958996 } },
			{ 45, new TimeInfo { LiveTime = 33.2479, RealTime = 37.82071 } },
			{ 46, new TimeInfo { LiveTime = 33.2265, RealTime = 38.24169 } },
			{ 47, new TimeInfo { LiveTime = 33.698, RealTime = 38.720696 } },
			{ 48, new TimeInfo { LiveTime = 33.9111, RealTime = 39.076792 } },
			{ 49, new TimeInfo { LiveTime = 33.9056, RealTime = 38.829888 } },
			{ 50, new TimeInfo { LiveTime = 34.3498, RealTime = 39.066886 } },
			{ 51, new TimeInfo { LiveTime = 34.6402, RealTime = 39.487336 } },
			{ 52, new TimeInfo { LiveTime = 35.0141, RealTime = 39.839904 } },
			{ 53, new TimeInfo { LiveTime = 35.2817, RealTime = 40.956552 } },
			{ 55, new TimeInfo { LiveTime = 35.8534, RealTime = 60.957722 } },
			{ 56, new TimeInfo { LiveTime = 36.0793, RealTime = 52.746 } },
			{ 57, new TimeInfo { LiveTime = 36.2524, RealTime = 79.671414 } },
			{ 58, new TimeInfo { LiveTime = 36.3632, RealTime = 55.834682 } },
			{ 59, new TimeInfo { LiveTime = 36.4025, RealTime = 66.92354 } },
			{ 60, new TimeInfo { LiveTime = 36.3442, RealTime = 61.857392 } },
			{ 62, new TimeInfo { LiveTime = 35.9113, RealTime = 53.10951 } },
			{ 63, new TimeInfo { LiveTime = 35.5373, RealTime = 55.60421 } },
			{ 64, new TimeInfo { LiveTime = 35.015, RealTime = 50.450518 } },
			{ 65, new TimeInfo { LiveTime = 34.3939, RealTime = 58.30304 } },
			{ 66, new TimeInfo { LiveTime = 33.6964, RealTime = 55.970216 } },
			{ 67, new TimeInfo { LiveTime = 32.9496, RealTime = 57.230526 } },
			{ 68, new TimeInfo { LiveTime = 32.1112, RealTime = 59.888506 } },
			{ 69, new TimeInfo { LiveTime = 31.3488, RealTime = 45.044288 } },
			{ 70, new TimeInfo { LiveTime = 30.5523, RealTime = 63.372886 } },
			{ 71, new TimeInfo { LiveTime = 29.8167, RealTime = 45.91245 } },
			{ 72, new TimeInfo { LiveTime = 29.0349, RealTime = 33.728812 } },
			{ 73, new TimeInfo { LiveTime = 28.5423, RealTime = 33.223262 } },
			{ 74, new TimeInfo { LiveTime = 28.418, RealTime = 33.103796 } },
			{ 75, new TimeInfo { LiveTime = 33.0705, RealTime = 33.019596 } },
			{ 76, new TimeInfo { LiveTime = 32.0823, RealTime = 33.693004 } },
			{ 77, new TimeInfo { LiveTime = 28.1262, RealTime = 32.976264 } },
			{ 78, new TimeInfo { LiveTime = 28.3089, RealTime = 33.060378 } },
			{ 79, new TimeInfo { LiveTime = 28.5198, RealTime = 33.157158 } },
			{ 80, new TimeInfo { LiveTime = 29.1653, RealTime = 40.21867 } },
			{ 81, new TimeInfo { LiveTime = 32.1046, RealTime = 38.66033 } },
			{ 82, new TimeInfo { LiveTime = 29.0899, RealTime = 34.094902 } },
			{ 83, new TimeInfo { LiveTime = 29.3165, RealTime = 34.286764 } },
			{ 90, new TimeInfo { LiveTime = 30.1139, RealTime = 35.776004 } },
			{ 92, new TimeInfo { LiveTime = 30.6927, RealTime = 35.0965 } },
		};


		/// <summary>
		/// Times for "Quanta FEG" with "XFlash 6 Series" at 20.0. The keys are the same atomic
		/// numbers the other 6 Series tables use, and each key gives one UPDATE. For example, key
		/// 40 writes LiveTime 12.7804 and RealTime 16.776014 to the row with atomic number 40 in
		/// this configuration only.
		/// </summary>
		static readonly Dictionary<int, TimeInfo> Quanta20kV6030 = new Dictionary<int, TimeInfo> {
			{  6, new TimeInfo { LiveTime = 92.135678, RealTime = 39.02922 } },
			{  8, new TimeInfo { LiveTime = 15.43055, RealTime = 24.630642 } },
			{  9, new TimeInfo { LiveTime = 15.5422, RealTime = 25.761298 } },
			{ 11, new TimeInfo { LiveTime = 11.0014, RealTime = 26.680086 } },
			{ 12, new TimeInfo { LiveTime = 10.522776, RealTime = 15.620526 } },
			{ 13, new TimeInfo { LiveTime = 10.786, RealTime = 14.718972} },
			{ 14, new TimeInfo { LiveTime = 11.1945, RealTime = 15.13458 } },
			{ 15, new TimeInfo { LiveTime = 9.77089, RealTime = 27.016106 } },
			{ 16, new TimeInfo { LiveTime = 11.1977, RealTime = 19.461064 } },
			{ 17, new TimeInfo { LiveTime = 12.1744, RealTime = 26.680086 } },
			{ 19, new TimeInfo { LiveTime = 12.0084, RealTime = 24.087796 } },
			{ 20, new TimeInfo { LiveTime = 12.767046, RealTime = 31.864844 } },
			{ 21, new TimeInfo { LiveTime = 14.3479, RealTime = 18.904856 } },
			{ 22, new TimeInfo { LiveTime = 15.2, RealTime = 19.480232 } },
			{ 23, new TimeInfo { LiveTime = 15.7642, RealTime = 19.901866} },
			{ 24, new TimeInfo { LiveTime = 16.3414, RealTime = 20.492722 } },
			{ 25, new TimeInfo { LiveTime = 17.0136, RealTime = 21.487946 } },
			{ 26, new TimeInfo { LiveTime = 18.1228, RealTime = 21.288288 } },
			{ 27, new TimeInfo { LiveTime = 16.6574, RealTime = 21.172748 } },
			{ 28, new TimeInfo { LiveTime = 17.68, RealTime = 20.868598} },
			{ 29, new TimeInfo { LiveTime = 14.3705, RealTime = 18.53875 } },
			{ 30, new TimeInfo { LiveTime = 13.1899, RealTime = 17.39497 } },
			{ 31, new TimeInfo { LiveTime = 12.472905, RealTime = 19.185458 } },
			{ 32, new TimeInfo { LiveTime = 12.7964, RealTime = 16.820598} },
			{ 33, new TimeInfo { LiveTime = 8.963716, RealTime = 20.76264 } },
			{ 34, new TimeInfo { LiveTime = 12.0617, RealTime = 16.169286 } },
			{ 35, new TimeInfo { LiveTime = 12.344, RealTime = 18.954032 } },
			{ 38, new TimeInfo { LiveTime = 13.7983, RealTime = 26.745546 } },
			{ 39, new TimeInfo { LiveTime = 10.104, RealTime = 23.651254 } },
			{ 40, new TimeInfo { LiveTime = 12.7804, RealTime = 16.776014 } },
			{ 41, new TimeInfo { LiveTime = 12.7385, RealTime = 16.717128 } },
			{ 42, new TimeInfo { LiveTime = 12.7762, RealTime = 16.75876 } },
			{ 44, new TimeInfo { LiveTime = 12.6186, RealTime = 16.800936 } },
			{ 45, new TimeInfo { LiveTime = 12.8231, RealTime = 16.810482 } },
			{ 46, new TimeInfo { LiveTime = 13.0163, RealTime = 17.016332} },
			{ 47, new TimeInfo { LiveTime = 13.3324, RealTime = 17.340972 } },
			{ 48, new TimeInfo { LiveTime = 13.4456, RealTime = 17.455486 } },
			{ 49, new TimeInfo { LiveTime = 14.0281, RealTime = 18.743858 } },
			{ 50, new TimeInfo { LiveTime = 13.5645, RealTime = 17.568538 } },
			{ 51, new TimeInfo { LiveTime = 13.6943, RealTime = 17.69085} },
			{ 52, new TimeInfo { LiveTime = 13.7703, RealTime = 17.755862 } },
			{ 53, new TimeInfo { LiveTime = 13.0316, RealTime = 18.59032} },
			{ 55, new TimeInfo { LiveTime = 13.9044, RealTime = 25.197998 } },
			{ 56, new TimeInfo { LiveTime = 14.964, RealTime = 22.453866 } },
			{ 57, new TimeInfo { LiveTime = 15.0751, RealTime = 23.954234 } },
			{ 58, new TimeInfo { LiveTime = 15.1105, RealTime = 23.479132 } },
			{ 59, new TimeInfo { LiveTime = 16.2068, RealTime = 26.663178} },
			{ 60, new TimeInfo { LiveTime = 15.1292, RealTime = 21.982494 } },
			{ 62, new TimeInfo { LiveTime = 15.5501, RealTime = 22.442442 } },
			{ 63, new TimeInfo { LiveTime = 15.4121, RealTime = 23.50689} },
			{ 64, new TimeInfo { LiveTime = 14.5035, RealTime = 21.926632 } },
			{ 65, new TimeInfo { LiveTime = 15.4967, RealTime = 23.327356 } },
			{ 66, new TimeInfo { LiveTime = 15.3565, RealTime = 23.136606 } },
			{ 67, new TimeInfo { LiveTime = 14.3157, RealTime = 21.58548} },
			{ 68, new TimeInfo { LiveTime = 14.3853, RealTime = 22.75218} },
			{ 69, new TimeInfo { LiveTime = 11.9697, RealTime = 19.680486 } },
			{ 70, new TimeInfo { LiveTime = 11.9102, RealTime = 19.964322 } },
			{ 71, new TimeInfo { LiveTime = 11.0314, RealTime = 20.005458 } },
			{ 72, new TimeInfo { LiveTime = 11.6765, RealTime = 15.745384 } },
			{ 73, new TimeInfo { LiveTime = 11.4875, RealTime = 15.537124 } },
			{ 74, new TimeInfo { LiveTime = 11.3689, RealTime = 15.412508 } },
			{ 75, new TimeInfo { LiveTime = 11.2713, RealTime = 15.34727 } },
			{ 76, new TimeInfo { LiveTime = 11.4291, RealTime = 15.551802 } },
			{ 77, new TimeInfo { LiveTime = 11.1821, RealTime = 15.318578 } },
			{ 78, new TimeInfo { LiveTime = 11.2411, RealTime = 15.383404 } },
			{ 79, new TimeInfo { LiveTime = 11.3856, RealTime = 15.553006 } },
			{ 80, new TimeInfo { LiveTime = 12.348773, RealTime = 18.325822 } },
			{ 81, new TimeInfo { LiveTime = 11.8499, RealTime = 17.337112 } },
			{ 82, new TimeInfo { LiveTime = 11.4212, RealTime = 15.642654 } },
			{ 83, new TimeInfo { LiveTime = 11.4532, RealTime = 15.663812 } },
			{ 90, new TimeInfo { LiveTime = 11.8077, RealTime = 15.880428 } },
			{ 92, new TimeInfo { LiveTime = 11.747, RealTime = 15.922772 } },
		};


		/// <summary>
		/// Times for "Quanta FEG" with "XFlash 5030" at 25.0. Each value is written exactly as it
		/// appears here, because it travels to the database as a double parameter and is never
		/// turned into text. For example, key 26 sends LiveTime 5.978602 and RealTime 7.304014.
		/// </summary>
		static readonly Dictionary<int, TimeInfo> Quanta25kV5030 = new Dictionary<int, TimeInfo> {
			{  6, new TimeInfo { LiveTime = 23.145952, RealTime = 24.482819 } },
			{  8, new TimeInfo { LiveTime = 6.403399, RealTime = 9.789702 } },
			{  9, new TimeInfo { LiveTime = 7.538782, RealTime = 8.866238 } },
			{ 11, new TimeInfo { LiveTime = 10.2223, RealTime = 11.470389 } },
			{ 12, new TimeInfo { LiveTime = 4.378791, RealTime = 5.700995 } },
			{ 13, new TimeInfo { LiveTime = 3.821658, RealTime = 5.140826} },
			{ 14, new TimeInfo { LiveTime = 3.935556, RealTime = 5.25548 } },
			{ 15, new TimeInfo { LiveTime = 4.01223, RealTime = 9.870507 } },
			{ 16, new TimeInfo { LiveTime = 4.15565, RealTime = 6.834087 } },
			{ 17, new TimeInfo { LiveTime = 4.30783, RealTime = 7.471183 } },
			{ 19, new TimeInfo { LiveTime = 4.67773, RealTime = 10.940003 } },
			{ 20, new TimeInfo { LiveTime = 4.8752, RealTime = 11.127021 } },
			{ 21, new TimeInfo { LiveTime = 5.002952, RealTime = 6.323822 } },
			{ 22, new TimeInfo { LiveTime = 5.194244, RealTime = 6.516295 } },
			{ 23, new TimeInfo { LiveTime = 5.336664, RealTime = 6.657973 } },
			{ 24, new TimeInfo { LiveTime = 5.603713, RealTime = 6.925908 } },
			{ 25, new TimeInfo { LiveTime = 5.827505, RealTime = 7.152097 } },
			{ 26, new TimeInfo { LiveTime = 5.978602, RealTime = 7.304014 } },
			{ 27, new TimeInfo { LiveTime = 6.053355, RealTime = 7.374916 } },
			{ 28, new TimeInfo { LiveTime = 6.09909, RealTime = 7.284715 } },
			{ 29, new TimeInfo { LiveTime = 5.315374, RealTime = 6.640356 } },
			{ 30, new TimeInfo { LiveTime = 4.905205, RealTime = 6.227957 } },
			{ 31, new TimeInfo { LiveTime = 5.17932, RealTime = 6.957996 } },
			{ 32, new TimeInfo { LiveTime = 4.737177, RealTime = 6.059253 } },
			{ 33, new TimeInfo { LiveTime = 3.94034, RealTime = 7.579491 } },
			{ 34, new TimeInfo { LiveTime = 4.454097, RealTime = 5.774868 } },
			{ 35, new TimeInfo { LiveTime = 6.70043, RealTime = 8.09686 } },
			{ 38, new TimeInfo { LiveTime = 4.89615, RealTime = 8.464101 } },
			{ 39, new TimeInfo { LiveTime = 4.8373, RealTime = 9.104959 } },
			{ 40, new TimeInfo { LiveTime = 4.80266, RealTime = 6.076125 } },
			{ 41, new TimeInfo { LiveTime = 4.77144, RealTime = 6.086316 } },
			{ 42, new TimeInfo { LiveTime = 4.776563, RealTime = 6.101636 } },
			{ 44, new TimeInfo { LiveTime = 4.54567, RealTime = 6.127306} },
			{ 45, new TimeInfo { LiveTime = 4.68049, RealTime = 6.072824 } },
			{ 46, new TimeInfo { LiveTime = 4.72742, RealTime = 6.098419 } },
			{ 47, new TimeInfo { LiveTime = 4.786507, RealTime = 6.10735 } },
			{ 48, new TimeInfo { LiveTime = 4.75323, RealTime = 6.127433 } },
			{ 49, new TimeInfo { LiveTime = 4.9159, RealTime = 6.310746 } },
			{ 50, new TimeInfo { LiveTime = 4.847058, RealTime = 6.167054 } },
			{ 51, new TimeInfo { LiveTime = 4.897927, RealTime = 6.222343 } },
			{ 52, new TimeInfo { LiveTime = 4.939001, RealTime = 6.259793 } },
			{ 53, new TimeInfo { LiveTime = 5.03666, RealTime = 6.764819} },
			{ 55, new TimeInfo { LiveTime = 5.181, RealTime = 9.909665 } },
			{ 56, new TimeInfo { LiveTime = 5.2634, RealTime = 8.255872} },
			{ 57, new TimeInfo { LiveTime = 5.33172, RealTime = 8.159063 } },
			{ 58, new TimeInfo { LiveTime = 5.3914, RealTime = 8.751074} },
			{ 59, new TimeInfo { LiveTime = 5.44392, RealTime = 4.876489 } },
			{ 60, new TimeInfo { LiveTime = 5.47846, RealTime = 9.040339 } },
			{ 62, new TimeInfo { LiveTime = 5.48332, RealTime = 9.480187 } },
			{ 63, new TimeInfo { LiveTime = 5.45141, RealTime = 8.744064 } },
			{ 64, new TimeInfo { LiveTime = 5.39076, RealTime = 8.05894} },
			{ 65, new TimeInfo { LiveTime = 5.30616, RealTime = 9.267825 } },
			{ 66, new TimeInfo { LiveTime = 5.20194, RealTime = 8.865421} },
			{ 67, new TimeInfo { LiveTime = 5.08338, RealTime = 9.717587 } },
			{ 68, new TimeInfo { LiveTime = 4.95609, RealTime = 8.5658} },
			{ 69, new TimeInfo { LiveTime = 4.81374, RealTime = 9.982939 } },
			{ 70, new TimeInfo { LiveTime = 4.67393, RealTime = 7.995504 } },
			{ 71, new TimeInfo { LiveTime = 4.54219, RealTime = 7.527224 } },
			{ 72, new TimeInfo { LiveTime = 4.245753, RealTime = 5.565386} },
			{ 73, new TimeInfo { LiveTime = 4.161905, RealTime = 5.480608 } },
			{ 74, new TimeInfo { LiveTime = 4.15276, RealTime = 5.471309} },
			{ 75, new TimeInfo { LiveTime = 4.33769, RealTime = 5.453416 } },
			{ 76, new TimeInfo { LiveTime = 4.55275, RealTime = 5.551471 } },
			{ 77, new TimeInfo { LiveTime = 4.114789, RealTime = 5.433611} },
			{ 78, new TimeInfo { LiveTime = 4.113683, RealTime = 5.432907 } },
			{ 79, new TimeInfo { LiveTime = 4.117338, RealTime = 5.435161 } },
			{ 80, new TimeInfo { LiveTime = 4.31334, RealTime = 4.073211 } },
			{ 81, new TimeInfo { LiveTime = 5.10748, RealTime = 13.780407 } },
			{ 82, new TimeInfo { LiveTime = 4.251734, RealTime = 5.571158 } },
			{ 83, new TimeInfo { LiveTime = 4.285431, RealTime = 5.605972 } },
			{ 90, new TimeInfo { LiveTime = 4.401658, RealTime = 5.721651 } },
			{ 92, new TimeInfo { LiveTime = 4.480275, RealTime = 5.796322 } },
		};


		/// <summary>
		/// Times for "Quanta FEG" with "XFlash 6 Series" at 25.0. The extra spaces inside some of
		/// the initializers don't change their meaning. For example, key 25 sets LiveTime 14.6474
		/// and RealTime 19.471584 on that element's row in this configuration.
		/// </summary>
		static readonly Dictionary<int, TimeInfo> Quanta25kV6030 = new Dictionary<int, TimeInfo> {
			{  6, new TimeInfo { LiveTime = 130.766386 , RealTime = 47.857638 } },
			{  8, new TimeInfo { LiveTime =  16.763855, RealTime = 25.97778 } },
			{  9, new TimeInfo { LiveTime = 17.773452 , RealTime = 24.119456} },
			{ 11, new TimeInfo { LiveTime = 10.7684, RealTime = 29.977184 } },
			{ 12, new TimeInfo { LiveTime = 11.4613, RealTime = 15.570532 } },
			{ 13, new TimeInfo { LiveTime = 10.7684, RealTime = 14.702374} },
			{ 14, new TimeInfo { LiveTime = 10.7701, RealTime = 14.797604 } },
			{ 15, new TimeInfo { LiveTime = 8.01869, RealTime = 25.872876} },
			{ 16, new TimeInfo { LiveTime = 9.661969, RealTime = 18.831136 } },
			{ 17, new TimeInfo { LiveTime = 10.371, RealTime = 18.450054} },
			{ 19, new TimeInfo { LiveTime = 9.755, RealTime = 29.232022} },
			{ 20, new TimeInfo { LiveTime = 11.6933, RealTime = 29.682378 } },
			{ 21, new TimeInfo { LiveTime = 13.2565, RealTime = 17.289466 } },
			{ 22, new TimeInfo { LiveTime = 13.7151, RealTime = 17.7464 } },
			{ 23, new TimeInfo { LiveTime = 14.1413, RealTime = 18.182948} },
			{ 24, new TimeInfo { LiveTime = 14.6508, RealTime = 18.709324 } },
			{ 25, new TimeInfo {LiveTime =  14.6474, RealTime = 19.471584 } },
			{ 26, new TimeInfo { LiveTime = 15.5515, RealTime = 19.590844 } },
			{ 27, new TimeInfo { LiveTime = 15.6711, RealTime = 19.725474 } },
			{ 28, new TimeInfo { LiveTime = 16.4359, RealTime = 19.700654} },
			{ 29, new TimeInfo { LiveTime = 14.0761, RealTime = 18.10157 } },
			{ 30, new TimeInfo { LiveTime = 13.1554, RealTime = 17.185592 } },
			{ 31, new TimeInfo { LiveTime = 14.0715, RealTime = 19.013198 } },
			{ 32, new TimeInfo { LiveTime = 12.8593, RealTime = 16.898064} },
			{ 33, new TimeInfo { LiveTime = 16.3671, RealTime = 20.557644} },
			{ 34, new TimeInfo { LiveTime = 12.2842, RealTime = 16.898064} },
			{ 35, new TimeInfo { LiveTime = 11.9628, RealTime = 18.757196} },
			{ 38, new TimeInfo { LiveTime = 13.2657, RealTime = 27.20563} },
			{ 39, new TimeInfo { LiveTime = 11.415987, RealTime = 24.5964} },
			{ 40, new TimeInfo { LiveTime = 12.7333, RealTime = 16.881132} },
			{ 41, new TimeInfo { LiveTime = 12.6392, RealTime = 16.846688} },
			{ 42, new TimeInfo { LiveTime = 12.5867, RealTime = 16.817832} },
			{ 44, new TimeInfo { LiveTime = 12.4832, RealTime = 16.928706} },
			{ 45, new TimeInfo { LiveTime = 12.441, RealTime = 16.786826} },
			{ 46, new TimeInfo { LiveTime = 12.7632, RealTime = 17.00283} },
			{ 47, new TimeInfo { LiveTime = 12.874, RealTime = 17.112584} },
			{ 48, new TimeInfo { LiveTime = 13.2752, RealTime = 17.238474} },
			{ 49, new TimeInfo { LiveTime = 13.0063, RealTime = 16.849988} },
			{ 50, new TimeInfo { LiveTime = 13.2432, RealTime = 17.253156} },
			{ 51, new TimeInfo { LiveTime = 13.3452, RealTime = 17.377448} },
			{ 52, new TimeInfo { LiveTime = 13.3715, RealTime = 17.406334} },
			{ 53, new TimeInfo { LiveTime = 11.7558, RealTime = 18.240288} },
			{ 55, new TimeInfo { LiveTime = 13.7631, RealTime = 26.233876} },
			{ 56, new TimeInfo { LiveTime = 14.2625, RealTime = 22.07133} },
			{ 57, new TimeInfo { LiveTime = 14.3017, RealTime = 23.409974} },
			{ 58, new TimeInfo { LiveTime = 14.1762, RealTime = 23.026442} },
			{ 59, new TimeInfo { LiveTime = 15.1253, RealTime = 34.612908} },
			{ 60, new TimeInfo { LiveTime = 14.3538, RealTime = 21.437286} },
			{ 62, new TimeInfo { LiveTime = 14.5602, RealTime = 21.67969} },
			{ 63, new TimeInfo { LiveTime = 14.0968, RealTime = 22.819064} },
			{ 64, new TimeInfo { LiveTime = 14.1187, RealTime = 21.60394} },
			{ 65, new TimeInfo { LiveTime = 14.6439, RealTime = 22.62677} },
			{ 66, new TimeInfo { LiveTime = 14.6297, RealTime = 22.436996} },
			{ 67, new TimeInfo { LiveTime = 13.7723, RealTime = 21.009944} },
			{ 68, new TimeInfo { LiveTime = 13.9605, RealTime = 22.223744} },
			{ 69, new TimeInfo { LiveTime = 12.2051, RealTime = 19.243738} },
			{ 70, new TimeInfo { LiveTime = 11.6078, RealTime = 19.454082} },
			{ 71, new TimeInfo { LiveTime = 11.4787, RealTime = 19.584942} },
			{ 72, new TimeInfo { LiveTime = 11.668, RealTime = 15.619232} },
			{ 73, new TimeInfo { LiveTime = 11.5545, RealTime = 15.504546} },
			{ 74, new TimeInfo { LiveTime = 11.4353, RealTime = 15.383028} },
			{ 75, new TimeInfo { LiveTime = 11.3844, RealTime = 15.379544} },
			{ 76, new TimeInfo { LiveTime = 11.5631, RealTime = 15.59152} },
			{ 77, new TimeInfo { LiveTime = 11.3442, RealTime = 15.290552} },
			{ 78, new TimeInfo { LiveTime = 11.3013, RealTime = 15.25281} },
			{ 79, new TimeInfo { LiveTime = 11.4148, RealTime = 15.362134} },
			{ 80, new TimeInfo { LiveTime = 11.0227, RealTime = 18.110948} },
			{ 81, new TimeInfo { LiveTime = 12.4295, RealTime = 17.34415} },
			{ 82, new TimeInfo { LiveTime = 11.7313, RealTime = 15.681794} },
			{ 83, new TimeInfo { LiveTime = 11.5162, RealTime = 15.549674} },
			{ 90, new TimeInfo { LiveTime = 11.618, RealTime = 15.67835} },
			{ 92, new TimeInfo { LiveTime = 11.9305, RealTime = 16.056144} },
		};


		/// <summary>
		/// Pairs each table with the three configuration values that Up uses in its WHERE clause.
		/// No two entries share the same SEM, detector and voltage triple, so no row is written
		/// twice and the order of the list doesn't change the final data. The strings have to match
		/// the stored values under the database's comparison rules, or the statements match
		/// nothing. This is an instance field and the tables are static. Static initializers finish
		/// before any instance is built, so every Data reference captured here points to a
		/// dictionary that already exists.
		/// </summary>
		readonly List<UpdateData> updateData = new List<UpdateData> {
			new UpdateData { SemType = "Mobile SEM", XrayDetector = "XFlash 5030", BeamVoltage = 15.0, Data = Quadenex15kV5030 },
			new UpdateData { SemType = "Mobile SEM", XrayDetector = "XFlash 5030", BeamVoltage = 20.0, Data = Quadenex20kV5030 },

			new UpdateData { SemType = "Quanta FEG", XrayDetector = "XFlash 6 Series", BeamVoltage = 15.0, Data = Quanta15kV6030 },
			new UpdateData { SemType = "Quanta FEG", XrayDetector = "XFlash 6 Series", BeamVoltage = 20.0, Data = Quanta20kV6030 },
			new UpdateData { SemType = "Quanta FEG", XrayDetector = "XFlash 6 Series", BeamVoltage = 25.0, Data = Quanta25kV6030 },

			new UpdateData { SemType = "Quanta FEG", XrayDetector = "XFlash 5030", BeamVoltage = 15.0, Data = Quanta15kV5030 },
			new UpdateData { SemType = "Quanta FEG", XrayDetector = "XFlash 5030", BeamVoltage = 20.0, Data = Quanta20kV5030 },
			new UpdateData { SemType = "Quanta FEG", XrayDetector = "XFlash 5030", BeamVoltage = 25.0, Data = Quanta25kV5030 },
		};



		#endregion Properties 

		#region Methods (4) 

		// Public Methods (1) 

		public override void Up() {
			// Execute.WithConnection defers this delegate: FluentMigrator calls it when it
			// processes this migration, passing its connection c and its transaction t. Every
			// UPDATE below runs inside t, so the runner's transaction handling decides when the
			// writes become permanent together with the rest of the migration.
			Execute.WithConnection((IDbConnection c, IDbTransaction t) => {
				// The outer loop takes one configuration at a time, in list order. Its SemType,
				// XrayDetector and BeamVoltage stay fixed for every statement in the inner loop.
				foreach (var u in updateData) {
					// The inner loop makes one UPDATE per atomic-number entry. Dictionary
					// enumeration order isn't part of its contract, but that doesn't matter here:
					// each entry targets a different AtomicNumber, so the statements don't
					// overlap.
					foreach (var pair in u.Data) {
						// A new culture block opens for each row and is disposed after that row's
						// command, even if ExecuteNonQuery throws. Whatever the block sets
						// therefore lasts for exactly one UPDATE.
						using (CultureBlock.UseInvariantCulture()) {
							// The dictionary key becomes the AtomicNumber filter, so each key
							// picks the rows for one element within the current configuration.
							int atomicNumber = pair.Key;
							// TimeInfo is a struct, so ti is a copy of the entry's value. Reading
							// it can't change the shared static table.
							TimeInfo ti = pair.Value;
							// The SQL holds six placeholders, and no value is joined into the
							// text. Numbers and model names reach the database as typed parameter
							// values rather than as text formatted for a culture, and the same
							// statement text serves every row. All four filter columns have to
							// match. If no row matches, nothing changes. If several rows match,
							// all of them get the same two times.
							var sql =
								"UPDATE ElementReferenceSpectra SET " +
								"LiveTime=@LiveTime," +
								"RealTime=@RealTime " +
								"WHERE AtomicNumber=@AtomicNumber AND " +
								"SystemConfig_SEMModel=@SemModel AND " +
								"SystemConfig_XRayDetectorModel=@XRayDetectorModel AND " +
								"SystemConfig_BeamVoltageKeV=@BeamVoltage;";
							// Each row gets its own command, created from the migration's
							// connection. The using block disposes the command even when executing
							// it throws.
							using (var cmd = c.CreateCommand()) {
								// This puts the command in the migration's transaction. With
								// ADO.NET providers such as SqlClient, a command on a connection
								// that has an open transaction must have Transaction set, or
								// executing it throws. Without this line, the update would also
								// run outside t.
								cmd.Transaction = t;
								// The same statement text is set on every command. Only the
								// parameter values differ from row to row.
								cmd.CommandText = sql;
								// The double is boxed into the parameter's Value, and the provider
								// takes the database type from its runtime type, because
								// AddParameter never sets DbType.
								AddParameter(cmd, "@LiveTime", ti.LiveTime);
								// RealTime is bound the same way as LiveTime. Both come from the
								// same TimeInfo copy, so one statement always writes a matching
								// pair from one table entry.
								AddParameter(cmd, "@RealTime", ti.RealTime);
								// The atomic number is passed as an int and compared for equality
								// with the AtomicNumber column.
								AddParameter(cmd, "@AtomicNumber", atomicNumber);
								// SemType is bound under the name @SemModel and filters
								// SystemConfig_SEMModel. The property name and the parameter name
								// differ, and the link between them is only the name string passed
								// here.
								AddParameter(cmd, "@SemModel", u.SemType);
								// XrayDetector is bound as @XRayDetectorModel and filters
								// SystemConfig_XRayDetectorModel. The string must match the stored
								// text, for example "XFlash 6 Series" and not a shortened form.
								AddParameter(cmd, "@XRayDetectorModel", u.XrayDetector);
								// The beam voltage is a double, here 15.0, 20.0 or 25.0. All three
								// are whole numbers, so they are exact in binary floating point,
								// and the equality test on SystemConfig_BeamVoltageKeV compares
								// exact values.
								AddParameter(cmd, "@BeamVoltage", u.BeamVoltage);
								// The count of affected rows that ExecuteNonQuery returns is
								// thrown away, so a statement that matches nothing passes
								// silently. If the provider raises an error, it leaves the lambda
								// after both using blocks have disposed their objects.
								cmd.ExecuteNonQuery ();
							}
						}
					}
				}
			});

		}

		// Private Methods (1) 

		static void AddParameter(IDbCommand cmd, string name, object value) {
			// Creating the parameter through the command gives the provider's own parameter type,
			// so this helper works with any IDbCommand that FluentMigrator passes in.
			var parameter = cmd.CreateParameter();
			// The name includes the "@" and must be spelled exactly like the placeholder in the
			// SQL. A mismatch leaves that placeholder without a value.
			parameter.ParameterName = name;
			// Value is typed as object, and DbType is never set, so the provider infers the type
			// from the value. Every call in Up passes a double, an int or a non-null string.
			parameter.Value = value;
			// Each call adds one parameter to the command's collection. Up adds all six before it
			// calls ExecuteNonQuery, so the statement never runs with a placeholder unbound.
			cmd.Parameters.Add(parameter);
		}

		// Private Classes (2) 

		class UpdateData {
			#region Properties (4) 

			/// <summary>
			/// Compared for equality with SystemConfig_BeamVoltageKeV. The entries in updateData
			/// use 15.0, 20.0 and 25.0.
			/// </summary>
			public double BeamVoltage { get; set; }

			/// <summary>
			/// The table for this configuration, from atomic number to times. It holds a reference
			/// to one of the static dictionaries, which Up only reads.
			/// </summary>
			public Dictionary<int, TimeInfo> Data { get; set; }

			public string SemType { get; set; }

			/// <summary>
			/// Compared with SystemConfig_XRayDetectorModel. The values in use are "XFlash 5030"
			/// and "XFlash 6 Series".
			/// </summary>
			public string XrayDetector { get; set; }

			#endregion Properties 
		}

		/// <summary>
		/// A value type, so each lookup hands back a copy. A field left out of an initializer would
		/// default to 0.0, and Up would write that 0.0 to the database; every entry in the tables
		/// sets both fields.
		/// </summary>
		struct TimeInfo {
			#region Fields (2) 

			/// <summary>
			/// Written to the LiveTime column of each matched row.
			/// </summary>
			public double LiveTime;
			/// <summary>
			/// Written to the RealTime column of each matched row, in the same statement as
			/// LiveTime.
			/// </summary>
			public double RealTime;

			#endregion Fields 
		}

		#endregion Methods 
	}
}
