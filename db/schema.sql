-- The PACS database that SeriesGridControl reads: one row a series, DICOM values kept as text.
CREATE DATABASE IF NOT EXISTS pacscube;
CREATE TABLE IF NOT EXISTS pacscube.series (
    SeriesInstanceUID VARCHAR(64) NOT NULL PRIMARY KEY,
    StudyInstanceUID VARCHAR(64) NOT NULL,
    SeriesNumber VARCHAR(12),
    SeriesDescription VARCHAR(64),
    SeriesDate VARCHAR(26),
    SeriesTime VARCHAR(26),
    Modality VARCHAR(16),
    NumberOfSeriesRelatedInstances INT,
    INDEX (StudyInstanceUID)
);
