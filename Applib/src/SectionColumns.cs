/*
 * Section record fields, implicitly numbered from SectionID as 0 to TestSetup as 44; inserting or
 * reordering a member changes the value of every member after it.
 */
using System;

namespace Applets
{
	public enum SectionColumns
	{
		SectionID,
		Datum,
		User,
		GUID,
		System,
		Equipment,
		Units,
		StationUnit,
		FilePath,
		FileName,
		FileExtension,
		State,
		District,
		City,
		FacilityName,
		FacilityCode,
		Class,
		Median,
		Edge,
		NumberOfLanes,
		SectionName,
		SectionCode,
		Heading,
		Start,
		StartStation,
		StartLatitude,
		StartLongitude,
		StartAltitude,
		End,
		EndStation,
		EndLatitude,
		EndLongitude,
		EndAltitude,
		Lane,
		LaneNumber,
		Comment,
		Type,
		Surface,
		Speed,
		Traffic,
		Length,
		Width,
		Area,
		EdgeWidth,
		TestSetup
	}
}
