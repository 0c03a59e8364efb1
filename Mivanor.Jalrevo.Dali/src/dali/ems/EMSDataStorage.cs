/*
 * Declares the storage contracts for EMS records, kept per channel and gear ID or per DALI102Gear.
 * EMSDataStorage saves records and reads them back by count or by time window. The enumeration
 * interfaces step through results date by date with nextRecord.
 */
namespace mivanor.jalrevo.dali.ems;

using System;
using mivanor.jalrevo.dali.objs;
using System.Collections.Generic;

public interface EMSDataStorage
{
	bool closeDataManager();
	bool startDataManager();

	Int32 getEMSRecordCount();
	DateTime getEarliestEMSRecordTime();
	DateTime getLatestEMSRecordTime();

	/// <summary>
	/// Records are read back either as the last count records, as count records after startTime, or
	/// as all records between two times.
	/// </summary>
	List<EMSRecord> getLastEMSRecordsByGearID(int channel, int gearID, int count);
	List<EMSRecord> getEMSRecordsAfterTimeByGearID(int channel, int gearID, int count, DateTime startTime);
	List<EMSRecord> getEMSRecordsBetweenTimeByGearID(int channel, int gearID, DateTime startTime, DateTime endTime);

	bool saveEMSRecord(int channel, int gearID, DateTime time, EMSRecord record);
	bool saveEMSRecords(int channel, DateTime time, List<EMSRecord> record);

}

/// <summary>
/// nextRecord advances the enumeration; getRecordDate and the getEMSRecord lookups then read from
/// the current date.
/// </summary>
public interface EMSRecordEnumeration
{
	bool nextRecord();
	DateTime getRecordDate();
	EMSRecord getEMSRecord(int inx);
	EMSRecord getEMSRecordBy(DALI102Gear gear);
	List<EMSRecord> getAllRecords();
}

public interface EMSHourRecordEnumeration
{
	bool nextRecord();
	DateTime getRecordDate();
	EMSHourRecordPerDay getEMSRecord(int inx);
	EMSHourRecordPerDay getEMSRecordBy(DALI102Gear gear);
	List<EMSHourRecordPerDay> getAllRecords();
}

/// <summary>
/// The getLastRecords overloads take one gear or an array of gears, each combined with either a
/// count or a from–end time range.
/// </summary>
public interface EMSStorageInterface
{
	bool stopManager();
	bool saveOnePeriodRecords(List<EMSRecord> rds);
	EMSRecordEnumeration getLastRecords(DALI102Gear gear, int cnt);
	EMSRecordEnumeration getLastRecords(DALI102Gear[] grs, int cnt);
	EMSRecordEnumeration getLastRecords(DALI102Gear grs, DateTime from, DateTime end);
	EMSRecordEnumeration getLastRecords(DALI102Gear[] grs, DateTime from, DateTime end);

	void releaseResource();

}
